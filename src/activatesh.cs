using UnityEngine;

public class activatesh : MonoBehaviour {

	public GameObject[] players;
	void Start () 
	{

		// An unsaved "bikes" key reads as 0; the index must fall inside players.
		players[PlayerPrefs.GetInt("bikes")].SetActive(true);

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
