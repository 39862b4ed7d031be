/*
 * Counts PlayerBullet hits down from 5. The zero check runs before the decrement, so the sixth hit
 * starts MorteDireitaLesma and destroys the object after 9 seconds; later hits push vidas below 0
 * and do not repeat this.
 */
using UnityEngine;

public class morteLesma : MonoBehaviour {
	
	
	int vidas;
	
	private Animator anim;
	
	
	// Use this for initialization
		void Start () 
	{
		
		anim = GetComponent<Animator>();
		
		
		vidas = 5;
	}
	
	// Update is called once per frame
		void Update () 
	{
		
	}
	
	
	void OnCollisionEnter2D (Collision2D col)
	{

		
		if(col.gameObject.tag == "PlayerBullet" && vidas == 0)
		{

			
			anim.SetBool("MorteDireitaLesma", true);

			
			
			
			Destroy(gameObject, 9);
			
			
			
		}
		if(col.gameObject.tag == "PlayerBullet"  )
		{
			vidas = vidas-1;
		}
		
	}
	
}
