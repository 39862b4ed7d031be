using UnityEngine;

public class movimentoCaracol : MonoBehaviour {	
 
	/// <summary>
	/// Not set in code, so it must be assigned in the Inspector.
	/// </summary>
	public Animator anim; // Variável para podermos mudar a Animação do Personagem
	

    // Use this for initialization
		void Start () 
    {

    }
	
	// Update is called once per frame
		void Update () 
	{
		
		// The flag is set every frame and never cleared here.
		anim.SetBool("esquerda", true);
		
		
		
	}
	
}
