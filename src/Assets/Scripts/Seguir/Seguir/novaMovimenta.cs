/*
 * Moves the player along x from the Horizontal axis at Speed units per second, with no limits.
 * Each frame it sets walking flags from Horizontal, and shooting flags from the sign of Fire1.
 */
using UnityEngine;

public class novaMovimenta : MonoBehaviour
{
	
	private Animator anim;
	// Use this for initialization
		void Start () 

	{
		
		anim = GetComponent<Animator>();
		
		
		
	}
	public float Speed = 10;
	public float JumpForce = 10;
	public int atirouEsquerda = 1;
	public float direcao;
	public float maisGravidade;
	public float tiro;
	
	
	// Update is called once per frame
		void Update () 
	{
		move();
	}
	
	void move()
	{
		direcao = Input.GetAxis("Horizontal");
		
		
		tiro = Input.GetAxis("Fire1");
		
		
		var position_temp = new Vector3(direcao,0,0);
		transform.position +=position_temp*Time.deltaTime*Speed;
		
		
		// Walking flags change only while Fire1 reads 0, so shooting animations are not
		// overridden.
		if(Input.GetAxis("Horizontal")>0 && tiro == 0 )
		{
			
			anim.SetBool("direita", true); 
			anim.SetBool("esquerda", false);
		}
		
		if(Input.GetAxis("Horizontal")<0&& tiro == 0 )
		{
			
			anim.SetBool("esquerda", true); 
			anim.SetBool("direita", false);
		}
		
		if(Input.GetAxis("Horizontal")==0 && tiro == 0)
		{
			
			anim.SetBool("esquerda", false); 
			anim.SetBool("direita", false);
		}
		// Shooting in either direction clears both walking flags.
		if (tiro>0 )
		{
			
			anim.SetBool("tiroDireita", true); 
			anim.SetBool("tiroEsquerda", false);
			anim.SetBool("esquerda", false);
			anim.SetBool("direita", false);
			Debug.Log("atirou para direita");
		}
		if (tiro == 0 )
		{
			anim.SetBool("tiroEsquerda", false);
			anim.SetBool("tiroDireita", false);
		}
		
		if (tiro<0 )
		{
			anim.SetBool("tiroEsquerda", true); 
			anim.SetBool("tiroDireita", false);
			anim.SetBool("esquerda", false);
			anim.SetBool("direita", false);
			
			Debug.Log (atirouEsquerda);
			
			
			
		}
		if (tiro == 0 )
		{
			anim.SetBool("tiroEsquerda", false);
			anim.SetBool("tiroDireita", false);
		}
		
	}
}
