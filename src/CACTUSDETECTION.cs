/*
 * Loads the lose scene whenever any 2D collider enters this trigger.
 */
using UnityEngine;

public class CACTUSDETECTION : MonoBehaviour {

	
	void OnTriggerEnter2D (Collider2D other)
	{
			Application.LoadLevel ("lose");
	}
}
