/*
 * Pushes the player right every frame at an ever-rising speed, and jumps on space, click or touch
 * when low enough.
 */
using UnityEngine;

public class character : MonoBehaviour {
	
	 Animator anim;

	public float movespeed ;
	public float jumpforce;

	public float vitesseAugmente;
	public float diviser;


	public GameObject player;
	
	private Rigidbody2D myRigidbody;

	
	
	void Start () {
		
		anim = GetComponent<Animator> ();
		myRigidbody = GetComponent<Rigidbody2D> ();
		 

	}
	
	void Update () {

		// The += makes the speed gain stick, so movespeed keeps climbing.
		myRigidbody.velocity = new Vector2 (movespeed += vitesseAugmente, myRigidbody.velocity.y);
	


		if (Input.GetKeyDown (KeyCode.Space) || Input.GetMouseButtonDown (0) || Input.touchCount > 0  )
		{
			// Jumping is allowed only while player sits at or below y -3.6.
			if (player.transform.position.y <= -3.6)
			{
			myRigidbody.velocity = new Vector2 (myRigidbody.velocity.x, jumpforce);
			anim.SetTrigger("jump");
			}
		}

		// Computed after use, so this increment lands next frame.
		vitesseAugmente =Time.deltaTime / diviser;




  

		
	}
}
