using UnityEngine;

public class destroi : MonoBehaviour {

	// Use this for initialization
		void Start () 
	{

	}
	
	// Update is called once per frame
		void Update () 
	{
		// Runs every frame, so removal happens about 0.1 s after the first Update.
		Destroy(gameObject,0.1f);
	
	}
}
