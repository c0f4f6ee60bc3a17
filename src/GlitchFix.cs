/*
 * Spawns one copy of the Banner prefab at Glitch's position and rotation when the scene starts.
 */
using UnityEngine;

public class GlitchFix : MonoBehaviour {

    public GameObject Banner;
    public Transform Glitch;
	// Use this for initialization
	void Start () {
        Instantiate(Banner, Glitch.position, Glitch.rotation);
	}
}
