using UnityEngine;
using UnityEngine.UI;

public class HighScores : MonoBehaviour {

    Text hs;
	// Use this for initialization
	void Start () {
        hs = GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
        // Pts writes HighScore; it reads 0 before any scoring round.
        hs.text = "Top Score: " + PlayerPrefs.GetInt("HighScore");
	}
}
