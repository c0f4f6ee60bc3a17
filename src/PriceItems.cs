/*
 * Shows the current price of one upgrade in a Text, recomputed every frame. X values 0, 1 and 2
 * pick ETime, Ore and Claw, and any other value picks Points. Each price is the saved level
 * squared plus a base of 1 to 4, the same cost ButtonPr charges.
 */
using UnityEngine;
using UnityEngine.UI;

public class PriceItems : MonoBehaviour {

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

        int Skill = PlayerPrefs.GetInt("ETime");
        
        // Example: ETime level 2 displays 1 + 2*2 = 5.
        Tx.text = "" + (1 + Skill*Skill);
	}

    void Ore()
    {
        int Skill = PlayerPrefs.GetInt("Ore");

        Tx.text = "" + (2 + Skill*Skill);
    }

    void Claw()
    {
        int Skill = PlayerPrefs.GetInt("Claw");

        Tx.text = "" + (3 + Skill*Skill);
    }

    void Points()
    {
        int Skill = PlayerPrefs.GetInt("Points");

        Tx.text = "" + (4 + Skill*Skill);
    }
}
