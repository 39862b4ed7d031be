/*
 * Fires rightward shots: when Fire1 reads exactly 1 and more than 0.6 seconds have passed, it
 * spawns the projectile and som prefabs and restarts the timer.
 */
using UnityEngine;

public class tiroDireita : MonoBehaviour {
	
	
	public float Speed = 10;
	private int sentido = -1;
	public GameObject projectile;
	public GameObject som;
	
	public float tiro1;
	private float relogio;
	
	private float timer;
	// Use this for initialization
		void Start () 
	{

	}
	
	// Update is called once per frame
		void Update () 
	{
		relogio = relogio+Time.deltaTime;
		
		
		tiro1 = Input.GetAxis("Fire1");
		
		if(tiro1 == 1)
		{
			sentido = 1;
		}
		if (tiro1 == -1)
		{
			sentido = -1;
		}	  
		
		if(tiro1 == 1 && relogio >0.6f)
		{
			
			Instantiate(projectile, transform.position, transform.rotation);
			relogio = 0;
			Instantiate(som, transform.position, transform.rotation);
		}
		
		// Caps the idle timer at 0.6; the next frame's deltaTime pushes it past 0.6, so a shot is
		// ready on the next press.
		if (relogio>0.7f)
		{
			
			relogio = 0.6f;
			
		}

	}
}
