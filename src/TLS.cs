/*
 * Shows either the round's TimeLeft, when x is 0, or its Score for any other x, copied each frame
 * from the GameManager on GM.
 */
using UnityEngine;
using UnityEngine.UI;

public class TLS : MonoBehaviour {

    Text Tx;
    GameManager Gm;
    GameObject GmObject;
    /// <summary>
    /// These keep the last values copied, so the text shows 0 before GM is found and the final
    /// values if GM disappears.
    /// </summary>
    int TimeLeft,Score;
    public int x;
	// Use this for initialization
	void Start () {
        Tx = GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {

        if ((GmObject = GameObject.Find("GM")) != null)
        {
            Gm = GmObject.GetComponent<GameManager>();
            TimeLeft = Gm.TimeLeft;
            Score = Gm.Score;
        }


        if (x == 0)
        {
            Tx.text = "TimeLeft: " + TimeLeft;
        }
        else
        {
            Tx.text = "Score: " + Score;
        }

	}
}
