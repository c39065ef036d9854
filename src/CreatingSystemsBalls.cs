/*
 * Spawns random ball prefabs at random spawn points in an endless coroutine, with the delays
 * shrinking after each spawn.
 */
using UnityEngine;
using System.Collections;
public class CreatingSystemsBalls : MonoBehaviour
{
    public Transform[] positions;
    public GameObject[] Def_balls;
    public float wait_time;
    public float minus_timer;
	public float start_time;
	public float start_time_minuser;

	IEnumerator crballs()
	{
		while (true) 
		{
			yield return new WaitForSeconds (start_time);
			int balls_random = Random.Range (0, Def_balls.Length);
			int positions_random = Random.Range (0, positions.Length);
			Instantiate (Def_balls [balls_random], positions [positions_random].position, Quaternion.identity);
			// Scaling by Time.deltaTime makes this decrement depend on the current frame length.
			wait_time = wait_time - minus_timer * Time.deltaTime;
			start_time = start_time - start_time_minuser;
			yield return new WaitForSeconds (wait_time);
		}
	}

	void Start()
	{
		StartCoroutine (crballs ());
	}

	void Update()
	{
		// These run every frame to keep both delays bounded: wait_time goes up by 0.1 while it is
		// 0.7 or below, and start_time never stays at zero or below.
		if (wait_time <= 0.7f)
		{
			wait_time = wait_time + 0.1f;
		}
		if (start_time <= 0)
		{
			start_time = 0.001f;
		}
	}
}
