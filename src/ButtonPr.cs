/*
 * Buys one level of an upgrade with the saved points total. Each public method prices its upgrade
 * as the current level squared plus a fixed base of 1 to 4. Only when Score covers that cost does
 * it subtract the cost and raise the level, both stored in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonPr : MonoBehaviour {

    public void ETime()
    {
        int TotalCost;
        // Example: ETime level 3 costs 3*3+1 = 10, so a Score of 9 buys nothing; a key never set
        // reads as 0, so the first level costs just the base.
        TotalCost = (PlayerPrefs.GetInt("ETime")*PlayerPrefs.GetInt("ETime")) + 1;
        if (TotalCost <= PlayerPrefs.GetInt("Score"))
        {
            // Score is re-read here instead of reusing the value from the check, and the level is
            // raised only after the cost is taken.
            PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") - TotalCost);
            PlayerPrefs.SetInt("ETime", PlayerPrefs.GetInt("ETime") + 1);
        }
    }

    public void Ore()
    {
        int TotalCost;
        TotalCost = (PlayerPrefs.GetInt("Ore") * PlayerPrefs.GetInt("Ore")) + 2;
        if (TotalCost <= PlayerPrefs.GetInt("Score"))
        {
            PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") - TotalCost);
            PlayerPrefs.SetInt("Ore", PlayerPrefs.GetInt("Ore") + 1);
        }
    }

    public void Claw()
    {
        int TotalCost;
        TotalCost = (PlayerPrefs.GetInt("Claw") * PlayerPrefs.GetInt("Claw")) + 3;
        if (TotalCost <= PlayerPrefs.GetInt("Score"))
        {
            PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") - TotalCost);
            PlayerPrefs.SetInt("Claw", PlayerPrefs.GetInt("Claw") + 1);
        }
    }

    public void Points()
    {
        int TotalCost;
        TotalCost = (PlayerPrefs.GetInt("Points") * PlayerPrefs.GetInt("Points")) + 4;
        if (TotalCost <= PlayerPrefs.GetInt("Score"))
        {
            PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") - TotalCost);
            PlayerPrefs.SetInt("Points", PlayerPrefs.GetInt("Points") + 1);
        }
    }
    
}
