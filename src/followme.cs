using UnityEngine;


public class followme : MonoBehaviour {
	
	public Transform Player; // Permet de saisir le Player dans l'inspecteur

	public float decale; // le déplacement que vous avez entré dans l'inspecteur
	
	/// <summary>
	/// Example: player X 10 with decale 3 puts the camera at X 13.
	/// </summary>
	void Update () {
		// La caméra prendra la position du joueur + le déplacement donné en X, le Y ne changera pas, et le Z restera le même
		transform.position = new Vector3(Player.position.x + decale, transform.position.y, transform.position.z);
	}
}
