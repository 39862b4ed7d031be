/*
 * Walks an enemy back and forth on x between limiteum and limitedois. While estado is "vivo", move
 * sets walking flags when the shared tracked x is below RaivaLimiteUm and angry flags when it is
 * above. A PlayerBullet hit chooses MorteDireitaLesma or MorteEsquerdaLesma from sentido, sets
 * "morto" and destroys the object 5 seconds later.
 */
using UnityEngine;

public class lesmaMovimentos : MonoBehaviour {	

	private Animator anim; // Variável para podermos mudar a Animação do Personagem
		void Start () 
	{
		



		// Set in Start because every animation branch and the hit handler compare estado with
		// "vivo"; if it were null, all of them would be skipped.
		estado = "vivo";
		
		this.Rastreador = GetComponent<Rastreador>();

		anim = GetComponent<Animator>();
		
		


	}
	public float Speed = 10;
	private int sentido = -1; 
	public float limiteum;
	public float limitedois;
	
	//variaveis para movimento da fera
	private string estado;
	private string humorEsquerda;
	private string humorDireita;
	
	
	//variaveis para movimento de seguir
	public float RaivaLimiteUm;
	
	


    
	/// <summary>
	/// Shares its name with its type, so Rastreador.rast resolves to the static field of the class.
	/// </summary>
	private Rastreador Rastreador;
	
	
	
	// Update is called once per frame
		void Update () 
	{


		// Outside the limits sentido points back inside; between them it keeps its last value.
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
		
		// The movement vector already holds the old sentido, so the object moves once more this
		// frame before stopping.
		if(estado == "morto")
			
		{
			sentido = 0;
		}
		
		transform.position += position_temp*Time.deltaTime*Speed;
		
		// rast of 0, its default before any Rastreador updates, or rast exactly equal to
		// RaivaLimiteUm skips both branches, leaving the flags unchanged.
		if (Rastreador.rast!=0 && Rastreador.rast<RaivaLimiteUm && estado == "vivo")
		{
			
			if(sentido<0&&Rastreador.rast!=0 && Rastreador.rast<RaivaLimiteUm && estado == "vivo")
			{

				anim.SetBool("esquerda", true); 
				anim.SetBool("direita", false);
				
				
			}
			
			
			if(sentido>0&&Rastreador.rast!=0 && Rastreador.rast<RaivaLimiteUm && estado == "vivo")
			{
				
				anim.SetBool("direita", true); 
				anim.SetBool("esquerda", false);
				
			}
			
			anim.SetBool("bravoD", false); 
			anim.SetBool("bravoE", false);
			
		}
		
		
		
		
		
			
		if (Rastreador.rast!=0 && Rastreador.rast>RaivaLimiteUm && estado == "vivo")
		{
			
			if(sentido<0&&Rastreador.rast>RaivaLimiteUm&&Rastreador.rast!=0 && estado == "vivo")
			{
				
				
				anim.SetBool("bravoE", true); 
				anim.SetBool("bravoD", false);
				Debug.Log (estado);
				
			}
			
			if(sentido>0&&Rastreador.rast>RaivaLimiteUm&&Rastreador.rast!=0 && estado == "vivo")
			{
				
				
				anim.SetBool("bravoD", true); 
				anim.SetBool("bravoE", false);
				Debug.Log (estado);
				
			}
			
			anim.SetBool("direita", false); 
			anim.SetBool("esquerda", false);
			
		}
		
		
		
	}
		
	void OnCollisionEnter2D (Collision2D col) 
	{
		
		// Only the first branch to match can run, because it sets "morto" and the other requires
		// "vivo"; later hits do nothing.
		if(col.gameObject.tag == "PlayerBullet" && estado == "vivo" && sentido>0)
			
		{
			
			anim.SetBool("MorteDireitaLesma", true);
			
			anim.SetBool("bravoD", false); 
			anim.SetBool("bravoE", false);
			anim.SetBool("direita", false); 
			anim.SetBool("esquerda", false);
			estado = "morto";
			Debug.Log (estado);
			
			Destroy(gameObject, 5);
			
			
		}
		
		if(col.gameObject.tag == "PlayerBullet" && estado == "vivo" && sentido<0)
			
		{
			
			anim.SetBool("MorteEsquerdaLesma", true);
			
			anim.SetBool("bravoD", false); 
			anim.SetBool("bravoE", false);
			anim.SetBool("direita", false); 
			anim.SetBool("esquerda", false);
			estado = "morto";
			Debug.Log (estado);
			
			
			Destroy(gameObject, 5);
			
			
		}
		
	}
}
