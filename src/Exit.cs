using UnityEngine;

public class Exit : MonoBehaviour {

        GameObject Des;

    /// <summary>
    /// Removing potB ends the round, because GameManager raises Flag1 once it is gone.
    /// </summary>
    public void Dest()
    {

        if ((Des = GameObject.Find("potB")) != null)
        {
            Destroy(Des);
        }
    }
}
