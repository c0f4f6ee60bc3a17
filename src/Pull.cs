/*
 * Each frame decays the stored force components by one percent, clears the body's velocity, then
 * applies that force.
 */
using UnityEngine;

public class Pull : MonoBehaviour
{
	// グローバル変数
	public Transform MainChar;
	public Transform Sling;
	
	public float x;
	public float y;
	
	void Start ()
	{

	}
	
	void Update ()
	{
		x = x * 0.99f;
		y = y * 0.99f;
		Vector2 Force = new Vector2 (x, y);
		GetComponent<Rigidbody2D> ().velocity = Vector2.zero;
		GetComponent<Rigidbody2D> ().AddForce (Force);
	}
	
	
}
