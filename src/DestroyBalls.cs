/*
 * Removes a ball after it touches a "Destroy" or "Finish" object.
 */
using UnityEngine;
using System.Collections;

public class DestroyBalls : MonoBehaviour {

	IEnumerator time()
	{
		yield return new WaitForSeconds (0.1f);
		Destroy (gameObject);
	}

	float speed = 0.00001f;

	void Start ()
	{
		
	}
	void Update ()
	{

	}

	void OnCollisionEnter2D(Collision2D des)
	{
		if (des.gameObject.tag == "Destroy")
		{
			// Multiplying by 0 makes the scale zero whatever speed is, so the ball disappears at
			// once and is destroyed 0.1 seconds later.
			gameObject.transform.localScale = new Vector3 (0 * speed * Time.deltaTime, 0 * speed * Time.deltaTime, 0);
			StartCoroutine (time());
		}
		if (des.gameObject.tag == "Finish")
		{
			Destroy (gameObject);
		}
	}
}
