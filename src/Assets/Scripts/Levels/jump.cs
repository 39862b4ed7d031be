/*
 * Lets the object jump only while grounded: touching a layer-0 collider sets temchao, leaving any
 * collider clears it, and Update reads it each frame.
 */
using UnityEngine;

public class jump : MonoBehaviour {
	
	
	float thrust = 10;
	
	
	public bool temchao;
	private Rigidbody2D rb2D;

	public GameObject som;

	// Use this for initialization
		void Start () 
	{
		rb2D = gameObject.AddComponent<Rigidbody2D>();
		rb2D.fixedAngle = true;
	}
	
	// Update is called once per frame
		void Update () 
	{

		if (Input.GetButtonDown("Jump") && temchao == true) 
		{
 
			
			// Spawns the som prefab at the jump point, then applies a single upward impulse of
			// thrust (10) to the Rigidbody2D added in Start.
			Instantiate(som, transform.position, transform.rotation);
			rb2D.AddForce( transform.up * thrust, ForceMode2D.Impulse);
 
			
		}

		if (temchao == false) 
		{

			Vector3 position_temp = new Vector3(0,1,0);


			// While airborne the object also rises 1 unit per second, on top of the physics
			// motion.
			transform.position += position_temp*Time.deltaTime*1;


		}


	}
	
	
	void OnCollisionEnter2D (Collision2D col) 
	{

		if (col.gameObject.layer == 0) 
		{
			temchao = true;

		}
	}

		
	
	void OnCollisionExit2D () 
	{



		temchao = false;

	}
	
	
}
