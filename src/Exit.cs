/*
 * Destroys the object named potB, if present, whenever Dest is called.
 */
using UnityEngine;

public class Exit : MonoBehaviour {

        GameObject Pot;

    public void Dest()
    {

        if ((Pot = GameObject.Find("potB")) != null)
        {
            Destroy(Pot);
        }
    }
}
