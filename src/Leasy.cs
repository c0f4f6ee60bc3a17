/*
 * Loads the scene with build index x whenever Pressed is called.
 */
using UnityEngine;

public class Leasy : MonoBehaviour {

    public void Pressed(int x)
    {
        Application.LoadLevel(x);
    }
}
