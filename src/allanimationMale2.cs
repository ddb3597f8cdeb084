/*
 * Loops the legacy Animation component through eight clips, one per second, after a one-second
 * start delay. Each method plays its clip and uses Invoke to call the next by its string name.
 */
using UnityEngine;

public class allanimationMale2 : MonoBehaviour {

	private Animator anim;


	void Start () 
	{

		Invoke("a1",1f);
	}


	public void a1()
	{
		animation.Play("block");

		Invoke("a2",1f);
	}
	
	public void a2()
	{
		animation.Play("ready");
		
		Invoke("a3",1f);
		
		
	}
	
	public void a3()
	{
		animation.Play("deny");
		
		Invoke("a4",1f);
		
		
	}
	
	public void a4()
	{
		animation.Play("climb");
		
		Invoke("a5",1f);
		
		
	}
	
	public void a5()
	{
		animation.Play("pull");
		
		Invoke("a6",1f);
		
		
	}
	
	public void a6()
	{
		animation.Play("push");
		
		Invoke("a7",1f);
		
		
	}
	
	public void a7()
	{
		animation.Play("dodge");
		
		Invoke("a8",1f);
		
		
	}
	
	public void a8()
	{
		animation.Play("hit 1");
		
		// Returning to a1 keeps the loop going, so one cycle lasts 8 seconds; renaming any step
		// method stops the chain, since Invoke looks methods up by string.
		Invoke("a1",1);
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
