/*
 * Calling playme loads the LEVEL 1 scene.
 */
using UnityEngine;

public class play : MonoBehaviour {
public void playme() {
		Application.LoadLevel ("LEVEL 1");
	}
}
