/*
 * Spawns the projectile prefab while Fire1 reads exactly 1 or -1, at most once per 31 frames,
 * using a frame counter.
 */
using UnityEngine;

public class tiro : MonoBehaviour {

	// Use this for initialization
		void Start () {

	}
	
	public float Speed = 10;
	private int sentido = -1;
	public GameObject projectile;
	public float tiro1;
	public float relogio;
	
	
	// Update is called once per frame
		void Update () 
	{
		// Counts frames rather than seconds, so the real gap between shots depends on frame rate.
		relogio++;
		
		tiro1 = Input.GetAxis("Fire1");
		
		if(tiro1 == 1)
		{
			sentido = 1;
		}
		if (tiro1 == -1)
		{
			sentido = -1;
		}	  
		
		if(tiro1 == -1 && relogio >30)
		{
			
			Instantiate(projectile, transform.position, transform.rotation);
			relogio = 0;
		}
		if(tiro1 == 1 && relogio >30)
		{
			
			Instantiate(projectile, transform.position, transform.rotation);
			relogio = 0;
		}
		// Caps the idle count at 30 so the next shot is allowed on the following frame instead of
		// the count growing without limit.
		if(relogio>40)
		{
			relogio = 30;
			
		}
	
	
	}
	
	
}
