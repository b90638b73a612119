using UnityEngine;

public class testdesauvegarde : MonoBehaviour {

public int counterr;
	// Use this for initialization
	void Start () {
		counterr = 0;
		// A missing COUNTER reads as 0; writing it back creates the key.
		counterr = PlayerPrefs.GetInt ("COUNTER");
		PlayerPrefs.SetInt ("COUNTER", counterr);

	}
	
	// Update is called once per frame
	void Update () {

	}
}
