using UnityEngine;

public class vidas : MonoBehaviour 
{
	public string reiniarCena;
	private Animator anim;
	// Use this for initialization
		void Start () 
	{
		
		anim = GetComponent<Animator>();	
	}
	
	// Update is called once per frame
		void Update () 
	{
		
		
	}
	
	
	void OnCollisionEnter2D (Collision2D col)
	{

		// Any contact with something tagged "bad" sets pm and reloads reiniarCena.
		if(col.gameObject.tag == "bad")
		{

			
			anim.SetBool("pm", true);
			
			
			
			Destroy(gameObject, 0.1f);
			Application.LoadLevel(reiniarCena);
		}
		
	}
	
}
