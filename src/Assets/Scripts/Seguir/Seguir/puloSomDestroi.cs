using UnityEngine;

public class puloSomDestroi : MonoBehaviour {
	public float speed;
	private float timeDestroy;
	
	public AudioSource som;
	
	// Use this for initialization
		void Start () 
	{
		timeDestroy = 1;
		// The object lives one second from Start.
		Destroy(gameObject, timeDestroy);
		
		
		// Overwrites any AudioSource assigned in the Inspector with a new one.
		som = gameObject.AddComponent<AudioSource>();
	}
	
	// Update is called once per frame
		void Update () 
	{
		
		
		transform.Translate(Vector2.right * speed * Time.deltaTime);
	}
	
	
	
}
