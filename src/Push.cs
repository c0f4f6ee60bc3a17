/*
 * Attaches as a Unity component but does nothing per frame.
 */
using UnityEngine;

public class Push : MonoBehaviour
{
	
	void Start ()
	{
		
	}
	
	void Update ()
	{
		
	}
}
