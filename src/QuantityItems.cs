/*
 * Shows the saved level of one upgrade in a Text, re-read every frame. X values 0, 1 and 2 pick
 * ETime, Ore and Claw, and any other value picks Points.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuantityItems : MonoBehaviour {

    Text Tx;
    public int X;

    // Use this for initialization
    void Start () {
        Tx = GetComponent<Text>();
	}

    // Update is called once per frame
    void Update()
    {
        if(X == 0)
        {
            ETime();
        }
        else if(X == 1)
        {
            Ore();
        } 
        else if (X == 2)
        {
            Claw();
        }
        else
        {
            Points();
        }
	}

    void ETime ()
    {

        // A key that was never set displays as 0.
        Tx.text = "" + PlayerPrefs.GetInt("ETime");
	}

    void Ore()
    {

        Tx.text = "" + PlayerPrefs.GetInt("Ore");
    }

    void Claw()
    {

        Tx.text = "" + PlayerPrefs.GetInt("Claw");
    }

    void Points()
    {

        Tx.text = "" + PlayerPrefs.GetInt("Points");
    }
}
