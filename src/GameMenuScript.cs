/*
 * Holds references to the pause panel, its animator and the pause button.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameMenuScript : MonoBehaviour {

    public GameObject pause;
    public Animator pause_anim;
    public GameObject pause_button;
    bool func;
}
