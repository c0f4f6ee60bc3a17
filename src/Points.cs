using UnityEngine;
using UnityEngine.UI;

public class Points : MonoBehaviour {

    Text Tx;
	// Use this for initialization
	void Start () {
        Tx = GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
        // Shows the banked total, read from PlayerPrefs every frame.
        Tx.text = "Points: " + PlayerPrefs.GetInt("Score");
	}
}
