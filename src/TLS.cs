using UnityEngine;
using UnityEngine.UI;

public class TLS : MonoBehaviour {

    Text Tx;
    GameManager Gm2;
    GameObject Gms;
    int TimeLeft,Score;
    public int x;
	// Use this for initialization
	void Start () {
        Tx = GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {

        if ((Gms = GameObject.Find("GM")) != null)
        {
            Gm2 = Gms.GetComponent<GameManager>();
            TimeLeft = Gm2.TimeLeft;
            Score = Gm2.Score;
        }


        // x picks the display: 0 shows TimeLeft, any other value shows Score. Without GM the last
        // values read stay shown.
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
