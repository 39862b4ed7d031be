using UnityEngine;

public class destroiCorpo : MonoBehaviour 
{

	// Use this for initialization
		void Start () 
	{
	
		// The object is removed one second after Start.
		Destroy(gameObject, 1);

	}
	
	// Update is called once per frame
		void Update () 
	{
	
	
	}
}
