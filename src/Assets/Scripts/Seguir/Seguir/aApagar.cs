/*
 * Bounces the object with an upward impulse of 3 whenever it is grounded on a layer-0 collider,
 * and toggles esquerda and puloEsquerda on the inspector-assigned animator.
 */
using UnityEngine;

public class aApagar : MonoBehaviour {
	
	
	float thrust = 3;
	
	
	public bool temchao;
	private Rigidbody2D rb2D;
	
	public Animator anim;
	
	// Use this for initialization
		void Start () 
	{
		rb2D = gameObject.AddComponent<Rigidbody2D>();
		rb2D.fixedAngle = true;
	}
	
	// Update is called once per frame
		void Update () 
	{
		
		
		
		// There is no timer, so the impulse repeats every frame until OnCollisionExit2D clears
		// temchao.
		if (temchao == true)
		{
			
			
			rb2D.AddForce( transform.up * thrust, ForceMode2D.Impulse);
			
			
			
			
			
			
			
			
		}
		
		
		
		
		
	}
	
	
	void OnCollisionEnter2D (Collision2D col) 
	{

		if (col.gameObject.layer == 0) 
		{
			temchao = true;
			
			anim.SetBool("puloEsquerda", false);
			anim.SetBool("esquerda", true);
			
			
			
			
			
			
		}
	}

		
	
	void OnCollisionExit2D () 
	{
		
		
		
		
		temchao = false;
		
				anim.SetBool("puloEsquerda", true);
		anim.SetBool("esquerda", false);
		
	}
	
	
}
