using UnityEngine;

public class menu : MonoBehaviour 
{

	// Use this for initialization
		void Start () 
	{
	
	}

	
	// Update is called once per frame
		void Update () 
	{
	
	}

	
	public void play() 
	{
		// Loads the scene named "level1", which must be in the build's scene list.
		Application.LoadLevel("level1");
	}


	public void quit() 
	{
		
		Application.Quit();
		
		
	}
}
