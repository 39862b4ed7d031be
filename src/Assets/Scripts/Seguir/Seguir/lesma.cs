/*
 * Patrols an enemy along x between limiteum and limitedois and sets walking or angry animator
 * flags for its direction. The choice depends on whether the shared tracked x is below or above
 * RaivaLimiteUm. It has no death state, so it keeps moving and animating.
 */
using UnityEngine;

public class lesma : MonoBehaviour {	

	private Animator anim; // Variável para podermos mudar a Animação do Personagem
		void Start () 
	{




		
		this.Rastreador = GetComponent<Rastreador>();

		anim = GetComponent<Animator>();
		
		


	}
	public float Speed = 10;
	private int sentido = -1; 
	public float limiteum;
	public float limitedois;
	
	//variaveis para movimento da fera

	private string humorEsquerda;
	private string humorDireita;
	
	
	//variaveis para movimento de seguir
	public float RaivaLimiteUm;
	
	
	
	
    
	/// <summary>
	/// Named like its type, so Rastreador.rast reads the static value shared by every Rastreador.
	/// </summary>
	private Rastreador Rastreador;
	
	
	
	// Update is called once per frame
		void Update () 
	{


		// Between the limits sentido keeps its last value, starting at -1.
		if (transform.position.x<limiteum)

	{



		sentido = 1;
	}


		if (transform.position.x>limitedois)
	{



		sentido = -1;
	}
		


				
		move();
		
		
	}
	
		void move()
	{
		Vector3 position_temp = new Vector3(sentido,0,0);
		

		  
		transform.position += position_temp*Time.deltaTime*Speed;
		
		// rast equal to 0, which is also its value before any Rastreador updates, or exactly
		// RaivaLimiteUm matches neither branch, so the flags stay as they were.
		if (Rastreador.rast!=0 && Rastreador.rast<RaivaLimiteUm)
		{
			
			if(sentido<0&&Rastreador.rast!=0 && Rastreador.rast<RaivaLimiteUm)
			{

				anim.SetBool("esquerda", true); 
				anim.SetBool("direita", false);
				
				
			}
			
			
			if(sentido>0&&Rastreador.rast!=0 && Rastreador.rast<RaivaLimiteUm)
			{
				
				anim.SetBool("direita", true); 
				anim.SetBool("esquerda", false);
				
			}
			
			anim.SetBool("bravoD", false); 
			anim.SetBool("bravoE", false);
			
		}
		
		
		
		
		
			
		if (Rastreador.rast!=0 && Rastreador.rast>RaivaLimiteUm)
		{
			
			if(sentido<0&&Rastreador.rast>RaivaLimiteUm&&Rastreador.rast!=0)
			{
				
				
				anim.SetBool("bravoE", true); 
				anim.SetBool("bravoD", false);
				
				
			}
			
			if(sentido>0&&Rastreador.rast>RaivaLimiteUm&&Rastreador.rast!=0)
			{
				
				
				anim.SetBool("bravoD", true); 
				anim.SetBool("bravoE", false);
				
				
			}
			
			anim.SetBool("direita", false); 
			anim.SetBool("esquerda", false);
			
		}
		
		
		
	}
}
