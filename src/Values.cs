using UnityEngine;
using UnityEngine.UI;

public class Values : MonoBehaviour {

    Text Tx;

    public int VSet;
	// Use this for initialization
	void Start () {
        Tx = GetComponent<Text>();
	}

    // Update is called once per frame
    void Update()
    {

        int ValuePoints = PlayerPrefs.GetInt("Points");

        // Shows VSet plus the Points upgrade level, e.g. VSet 5 at level 2 shows 7.
        Tx.text = "" + (VSet + ValuePoints);
        
    }

}
