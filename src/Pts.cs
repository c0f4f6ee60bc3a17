/*
 * Adds the round's score to the saved total once and shows that total. Flag blocks repeat
 * additions after the first, and HighScore is replaced when this round's score beats it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Pts : MonoBehaviour {

    int Flag;
    Text Tx;
    GameManager Gm;
    GameObject GmObject;
	// Use this for initialization
	void Start () {
        Tx = GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
        
        if (Flag == 0)
        {
            if ((GmObject = GameObject.Find("GM")) != null)
            {
                Gm = GmObject.GetComponent<GameManager>();
                // A zero score is never banked, so Flag stays 0 and the check repeats every frame
                // until Score changes.
                if (Gm.Score != 0)
                {
                    Flag++;
                    PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + Gm.Score);
                    if (Gm.Score > PlayerPrefs.GetInt("HighScore"))
                    {
                        // HighScore compares this single round's score, not the accumulated total.
                        PlayerPrefs.SetInt("HighScore", Gm.Score);
                    }
                }
            }
        }
        Tx.text = "Points Total: " + PlayerPrefs.GetInt("Score");

	}
}
