/*
 * Holds the round's shared state. Start loads upgrade levels from PlayerPrefs, sets TimeLeft to 60
 * plus ETime, hides GameOver and starts the countdown. Flag1 marks the round over once time
 * reaches zero or potB is gone. Update then shows GameOver a single time.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
        {

    public int ETime;
    public int Ore;
    public int Claw;
    public int Points;
    public int TimeLeft = 60;
    public int Score;
    GameObject Restart;
    public int Flag1;
    int Flag2;
    // Use this for initialization
    void Start () {
        ETime = PlayerPrefs.GetInt("ETime");
        Ore = PlayerPrefs.GetInt("Ore");
        this.Claw = PlayerPrefs.GetInt("Claw");
        this.Points = PlayerPrefs.GetInt("Points");
        TimeLeft = 60 + ETime;
        // The first tick comes after 0.9 seconds and later ticks every 1.1 seconds, so a round of
        // 60 lasts about 66 seconds.
        InvokeRepeating("CountDown", 0.9F, 1.1F);
        if ((Restart = GameObject.Find("GameOver")) != null)
        {
            Restart.SetActive(false);
        }
        
    }
	
	// Update is called once per frame
	void Update ()
    {
        // Flag2 ensures GameOver is activated only once, however long Flag1 stays 1.
        if (Flag1 == 1 && Flag2 == 0)
        {
            Flag2++;
            Restart.SetActive(true);
        }
        if((GameObject.Find("potB")) == null)
        {
            Flag1 = 1;
        }
	}

    void CountDown()
    {
        if (TimeLeft > 0)
        {
            // Once the round is over, the timer freezes at its current value.
            if (Flag1 == 0)
            {
                TimeLeft -= 1;
            }
        }
        else
        {
            Flag1 = 1;
        }
    }
    
}
