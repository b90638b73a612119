/*
 * Runs a text-driven simulation of a small runner game, one frame per input line. Load empties the
 * shared GameObject.scene and builds either menu objects or a level, then sends Start to each
 * object. Frame turns a line's words into input flags and sends Update to each object. It then
 * moves the player, fires the collisions and button presses that the words name, and runs any
 * level load that a component requested during the frame. Show prints the level name and every
 * object's position and text after each step.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static string level;

	public static void Main ()
	{
		Load ("menustart");
		Console.WriteLine (Show ());
		string line;
		while ((line = Console.ReadLine ()) != null)
			Console.WriteLine (Frame (line));
	}

	public static void Load (string name)
	{
		level = name;
		// Find returns the first object with a matching name, so objects left over from the
		// previous level would hide the new ones.
		GameObject.scene.Clear ();
		if (name == "menustart" || name == "lose") {
			new GameObject ("bestscore").AddComponent<BESTSCORE> ().yourhightscoreis = new GameObject ("best").AddComponent<Text> ();
			new GameObject ("play").AddComponent<play> ();
			new GameObject ("reset").AddComponent<resestScore> ();
			new GameObject ("touch").AddComponent<touch> ();
			new GameObject ("save").AddComponent<testdesauvegarde> ();
		} else {
			var player = new GameObject ("player");
			player.transform.position = new Vector3 (0, -4, 0);
			player.AddComponent<Rigidbody2D> ();
			player.AddComponent<Animator> ();
			player.AddComponent<Collider2D> ();
			var runner = player.AddComponent<character> ();
			runner.player = player;
			runner.movespeed = 5;
			runner.jumpforce = 10;
			runner.diviser = 100;
			var camera = new GameObject ("camera").AddComponent<followme> ();
			camera.transform.position = new Vector3 (3, 0, -10);
			camera.Player = player.transform;
			camera.decale = 3;
			var points = new GameObject ("score").AddComponent<score> ();
			points.joueur = player;
			points.countText = new GameObject ("count").AddComponent<Text> ();
			points.bestscoree = new GameObject ("best").AddComponent<Text> ();
			new GameObject ("ground").AddComponent<destroy> ();
			new GameObject ("cactus").AddComponent<CACTUSDETECTION> ();
			new GameObject ("prop_bomb");
		}
		// Loops over a copy of the scene, so a handler that adds or removes objects does not break
		// the enumeration.
		foreach (var o in GameObject.scene.ToList ())
			o.SendMessage ("Start");
	}

	public static string Frame (string input)
	{
		// An empty or all-space line gives no words but still runs a full frame.
		var words = input.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		Input.space = words.Contains ("space");
		Input.click = words.Contains ("click");
		// Repeated words are counted, so "touch touch" gives a touchCount of 2.
		Input.touchCount = words.Count (word => word == "touch");
		Time.deltaTime = 1f / 60;
		foreach (var o in GameObject.scene.ToList ())
			o.SendMessage ("Update");
		var player = Find ("player");
		if (player != null) {
			var body = player.GetComponent<Rigidbody2D> ();
			var position = player.transform.position;
			position.x += body.velocity.x * Time.deltaTime;
			// Gravity of 50 per second squared is applied to the velocity before it moves y, and
			// -4 is the floor. Example: resting at -4 with vy 0, vy becomes about -0.83 and y
			// about -4.014, which is clamped to -4.
			position.y = Math.Max (-4, position.y + (body.velocity.y -= 50 * Time.deltaTime) * Time.deltaTime);
			// Math.Max returns -4 exactly when it clamps, so exact equality detects landing.
			if (position.y == -4)
				body.velocity.y = 0;
			player.transform.position = position;
		}
		if (words.Contains ("cactus"))
			Find ("cactus")?.SendMessage ("OnTriggerEnter2D", player.GetComponent<Collider2D> ());
		if (words.Contains ("bomb") && Find ("prop_bomb") is GameObject bomb)
			Find ("ground").SendMessage ("OnCollisionEnter2D", new Collision2D { gameObject = bomb });
		if (words.Contains ("play"))
			Find ("play")?.GetComponent<play> ().playme ();
		if (words.Contains ("reset"))
			Find ("reset")?.GetComponent<resestScore> ().resettetout ();
		// LoadLevel only records a name, so the switch happens here, after every Update and event
		// of the frame. The name is cleared first so the load does not repeat.
		if (Application.levelToLoad is string next) {
			Application.levelToLoad = null;
			Load (next);
		}
		return Show ();
	}

	public static GameObject Find (string name) => GameObject.scene.FirstOrDefault (o => o.name == name);

	/// <summary>
	/// Positions use at most two decimals. Example: count at 3.456,-4 with text 7 prints as count
	/// 3.46,-4 "7".
	/// </summary>
	static string Show () => level + " | " + string.Join (" | ", GameObject.scene.Select (o =>
		$"{o.name} {o.transform.position.x:0.##},{o.transform.position.y:0.##}" + (o.GetComponent<Text> () is Text text ? $" \"{text.text}\"" : "")));
}
