using UnityEngine;

	public class Rastreador : MonoBehaviour {

		/// <summary>
		/// Static, so every reader sees the x of whichever instance updated last.
		/// </summary>
		public static float rast;

		void Start () 
		{

		}
		
		// Update is called once per frame
		void Update () 
		{
		rast = transform.position.x;

		}
	}
