using UnityEngine;
using System.Collections;

public class Spawner : MonoBehaviour {

    public Vector3 spawnValues;
    public float spawnWait;
    public GameObject Value1;
    public GameObject RockGold;
    public GameObject RockTeal;
    public GameObject Btc;
    public GameObject Diomand;
    float Speed;
    int RareBonus;
    GameObject GmObject;
    GameManager Gm;
    // Use this for initialization
    void Start () {
        
        StartCoroutine(SpawnWaves());
	}
    void Update()
    {
        if ((GmObject = GameObject.Find("GM")) != null)
        {
            Gm = GmObject.GetComponent<GameManager>();
            RareBonus = Gm.Ore;
            // Integer division: Speed rises by 1 per 100 elapsed seconds, e.g. 150 elapsed gives
            // 1.
            Speed = (Gm.ETime + 60 - Gm.TimeLeft) / 100;
            // Capped so spawnWait - Speed never drops below zero.
            if (Speed >= spawnWait)
            {
                Speed = spawnWait;
            }
        }
    }

    IEnumerator SpawnWaves()
    {
        while (true)
        {
            Vector3 spawnPosition = new Vector3(spawnValues.x, Random.Range(-spawnValues.y, spawnValues.y), spawnValues.z);
            Quaternion spawnRotation = Quaternion.identity;


            // Range(0, 100) yields 0-99, so a rare rock has a 19% chance while RareBonus is 0.
            // Update sets it to the Ore level, 1% more a level: from 81 every rock is rare, but the
            // first, which is rolled in Start before any Update.
            if (Random.Range(0, 100) > 80-RareBonus)
            {
                // One roll, 0-199: 196-199 diamond (2%), 135-195 Btc, 80-134 gold, below 80 teal.
                int Roll = Random.Range(0, 200);
                
                if(Roll >= 196) //Diomand
                {
                    Instantiate(Diomand, spawnPosition, spawnRotation); // spawn rock at a random height
                }
                else if (Roll >= 135)//Btc
                {
                    Instantiate(Btc, spawnPosition, spawnRotation); // spawn rock at a random height
                }
                else if (Roll >= 80)//Gold
                {
                    Instantiate(RockGold, spawnPosition, spawnRotation); // spawn rock at a random height
                }
                else
                {
                    Instantiate(RockTeal, spawnPosition, spawnRotation); // spawn rock at a random height
                }


            }
            else
            {
                Instantiate(Value1, spawnPosition, spawnRotation); // spawn rock at a random height
            }

            // The gap shrinks as Speed grows and reaches zero at the cap.
            yield return new WaitForSeconds(spawnWait-Speed); // wait for this long time in between rock spawn
        }
    }
	
	
}
