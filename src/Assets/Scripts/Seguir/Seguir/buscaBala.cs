using UnityEngine;

public class buscaBala : MonoBehaviour {
	public float speed;
	private float timeDestroy;

	// Use this for initialization
	void Start () 
	{
		timeDestroy = 1;
		// Removed after one second, or at once on touching a layer-0 object.
		Destroy(gameObject, timeDestroy);
	}
	
	// Update is called once per frame
	void Update () 
	{
		transform.Translate(Vector2.right * speed * Time.deltaTime);
	}
	
	void OnCollisionEnter2D (Collision2D col) 
	{
		
		if (col.gameObject.layer == 0) 
		{
			Destroy(gameObject);
		}
	}
}
