using UnityEngine;

public class Acompanhar : MonoBehaviour 
{
	private Rastreador Rastreador;
  	 private Rastreadory Rastreadory;
	// Use this for initialization
		void Start () 

	{
		Rastreador = GetComponent<Rastreador>();
		Rastreadory = GetComponent<Rastreadory>();
	
	}
	
	// Update is called once per frame
		void Update () 

	{
		// Follows the shared static x and y from Rastreador and Rastreadory and keeps its own z.
		transform.position = new Vector3
		(
		 Rastreador.rast,
		 Rastreadory.rasty,
		 transform.position.z);
	}
}
