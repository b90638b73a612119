/*
 * Loads level 1v1 on any frame with exactly one touch.
 */
using UnityEngine;

public class touch : MonoBehaviour {
	void Update () {
		
		if(Input.touchCount == 1)
		{
			Application.LoadLevel("level 1v1");
		}
	}
}
