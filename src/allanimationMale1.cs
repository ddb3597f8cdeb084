/*
 * Cycles the legacy Animation component through eight clips forever. Start waits one second, then
 * each method plays one clip and uses Invoke to schedule the next by name, with a8 returning to
 * a1.
 */
using UnityEngine;

public class allanimationMale1 : MonoBehaviour {

	private Animator anim;


	void Start () 
	{

		Invoke("a1",1f);
	}


	public void a1()
	{
		animation.Play("deny");

		Invoke("a2",0.6f);
	}

	public void a2()
	{

		animation.Play("ready");

		Invoke("a3",0.6f);


	}

	public void a3()
	{
		animation.Play("block");

		Invoke("a4",0.6f);


	}

	public void a4()
	{
		animation.Play("dodge");

		Invoke("a5",1f);


	}

	public void a5()
	{
		animation.Play("hit 1");

		Invoke("a6",0.6f);


	}

	public void a6()
	{
		animation.Play("push");

		Invoke("a7",0.6f);


	}

	public void a7()
	{
		animation.Play("climb");

		Invoke("a8",1f);


	}

	public void a8()
	{
		animation.Play("pull");

		// Rescheduling a1 closes the loop, and the step delays add up to 6 seconds per full cycle.
		Invoke("a1",1);


	}





	// Update is called once per frame
	void Update () {
	
	}
}
