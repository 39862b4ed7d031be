using UnityEngine;

public class mudaLevel : MonoBehaviour {
	
	
	public string proximoLevel;
	public float speed;
	private float timeDestroy;


	// Use this for initialization
		void Start () 
	{

	}
	
	// Update is called once per frame
		void Update () 
	{
	
	}


	
	void OnCollisionEnter2D (Collision2D col) 
	{
		// Any layer-0 object touching the exit loads proximoLevel.
		if (col.gameObject.layer == 0) 
		{
			
			Application.LoadLevel(proximoLevel);
		}
	}
}
