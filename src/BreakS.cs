/*
 * Plays a random sound from its list when a "Balls" object hits it, if sounds are on.
 */
using UnityEngine;

public class BreakS : MonoBehaviour
{
    public AudioSource[] sounds;

    void OnCollisionEnter2D(Collision2D brk)
    {
        if (brk.gameObject.tag == "Balls" && PlayerPrefs.GetString("Sounds") == "music_on")
        {
            // The integer Random.Range excludes its upper bound, so i is always a valid index.
            int i = Random.Range(0, sounds.Length);
            sounds[i].Play();
        }
    }
}
