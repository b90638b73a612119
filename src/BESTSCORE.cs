using UnityEngine;
using UnityEngine.UI; // je met ça pour pouvoir afficher les text

public class BESTSCORE : MonoBehaviour {
	public Text yourhightscoreis; // je met un texte public pour le remplir dans l'editeur (te serviras pas plus tard mais c plus rapide QWAQUOI)

	public float hi; //ma variable importante ou j'enregistreras le highscore


	void Start () {
		
		// Same key score.cs writes; shows 0 until a record is saved, or after a reset.
		hi = PlayerPrefs.GetFloat("HighscoreDino", 0);  //je met la valeur que je mis dans highscore dans la variable hi 


		yourhightscoreis.text = "" + hi; //le texte public dotn je t'ai dit va afficher le contenu de ma variable en texte 

	}
	
	void Update () {
		
	}
}
