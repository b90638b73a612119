/*
 * Erases every PlayerPrefs key, high score included, then returns to menustart.
 */
using UnityEngine;

public class resestScore : MonoBehaviour {

	public void resettetout()
	{	
		PlayerPrefs.DeleteAll ();
		Application.LoadLevel ("menustart");
	}

}
