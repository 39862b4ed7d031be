/*
 * Counts PlayerBullet hits down from 5 and spawns pontos on each. The zero check runs before the
 * decrement, so the sixth hit also spawns projectile and destroys the object.
 */
using UnityEngine;

public class morteGafanhoto : MonoBehaviour {
	
	
	int vidas;
	
	
	
	public GameObject projectile;
	public GameObject pontos;
	
	
	
	// Use this for initialization
		void Start () 
	{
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
			
			Instantiate(projectile, transform.position, transform.rotation);
			Destroy(gameObject);
			
			
			
		}
		if(col.gameObject.tag == "PlayerBullet"  )
		{
			vidas = vidas-1;
			Instantiate(pontos, transform.position, transform.rotation);
		}
		
	}
	
}
