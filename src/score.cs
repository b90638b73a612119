using UnityEngine;
using UnityEngine.UI;  // je met ça pour pouvoir afficher les text

public class score : MonoBehaviour {

	public GameObject joueur;


	public Text countText;  //je met deux texte public car c'est plus simple pour remplir dans l'editeurs ton texte que 
	public Text bestscoree; // se soit le meilleurscore comme le score actuelle (te serviras pas plus tard mais c plus rapide)


	public float monscore; // ma varible ou je stockerais l'ancien score

	public float lemeilleurr; //la variable ou je stockerais le meilleur score


	public string sauvergarde; //la variable en string pour sauvegarder (en string car plus simple)



	// Use this for initialization
	void Start () {

		lemeilleurr = PlayerPrefs.GetFloat ("HighscoreDino", 0); //je met la valeur que je mis dans highscore dans la variable lemeilleurr



	}
	
	// Update is called once per frame
	void Update () {

		// Distance divided by 5: X 50 gives a score of 10, and a negative X gives a negative
		// score.
		monscore = joueur.transform.position.x / 5; //je met mesactuelle position du joueur sur son axe X AVEC UN PARTAGE POUR QUE CE SOIT MOINS GRAND MOINS LONG 


		countText.text = "" + monscore; //le texte public que je t'ai dit montre le contenu de ma variable monscore 

		// Shows the best before this frame's check, so it can lag one frame.
		bestscoree.text = "" + lemeilleurr; //le texte public que je t'ai dit montre le contenu de ma variable lemeilleurr



		// Strict comparison: an equal score neither overwrites nor saves.
		if(monscore > lemeilleurr) //	Si ma variable monscore qui grandis est + grande que la variable qui retiens le meilleurscore alors :
		{
			lemeilleurr = monscore; // le meilleurscore est mit a egale a ma variable qui se rempli dans l'utilisation du jeux


			// Same key BESTSCORE reads; saved every frame while the record keeps rising.
			PlayerPrefs.SetFloat("HighscoreDino", lemeilleurr);  // je creer la variable highscore et je lui met  comme valeur le meilleurscore actuelle
			PlayerPrefs.Save ();
			Debug.Log ("ha ok");



		}

	}
}
