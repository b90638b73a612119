/*
 * Logs every 2D collision, but destroys only objects named prop_bomb.
 */
using UnityEngine;

public class destroy : MonoBehaviour {

	void OnCollisionEnter2D(Collision2D col)
	{
		Debug.Log ("collision name = " + col.gameObject.name);
		if (col.gameObject.name == "prop_bomb") {
			Destroy (col.gameObject);
		}
	}
}
