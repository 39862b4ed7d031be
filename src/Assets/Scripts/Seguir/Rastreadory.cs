using UnityEngine;

public class Rastreadory : MonoBehaviour {

	/// <summary>
	/// Static, so every reader sees the y of whichever instance updated last.
	/// </summary>
	public static float rasty;

	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
		rasty = transform.position.y;
		
	}
}
