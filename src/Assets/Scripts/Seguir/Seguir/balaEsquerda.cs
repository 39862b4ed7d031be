using UnityEngine;

public class balaEsquerda : MonoBehaviour {
	public float speed;

	private float timeDestroy;

	// Use this for initialization
	void Start () 
	{
		timeDestroy = 1;
		// The bullet is removed one second after Start, whether or not it hits anything.
		Destroy(gameObject, timeDestroy);
	}
	
	// Update is called once per frame
	void Update () 
	{
		transform.Translate(Vector2.right * speed * Time.deltaTime);
	}
}
