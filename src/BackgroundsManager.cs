/*
 * Picks the scene background once, on load, from the saved "Backgrounds" preference.
 */
using UnityEngine;

public class BackgroundsManager : MonoBehaviour {

    public GameObject black_background;
    public GameObject white_background;

    void Awake () 
	{
        // Only the exact value "black" selects the black background; any other value, or an unset
        // key, shows white.
        if (PlayerPrefs.GetString("Backgrounds") != "black")
        {
            white_background.SetActive(true);
            black_background.SetActive(false);
        }
        else
        {
            white_background.SetActive(false);
            black_background.SetActive(true);
        }
	}
}
