/*
 * Drives the game through Program.Load and Frame with word inputs, then checks the level name,
 * scene objects, displayed texts and PlayerPrefs. PlayerPrefs and the scene are static and shared
 * by every test, so each test rebuilds the scene with Load and the constructor clears the saved
 * keys.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Program;

public class GameTests
{
	public GameTests ()
	{
		// Clears the stored values and deletes playerprefs.txt, so each test starts with no saved
		// keys.
		PlayerPrefs.DeleteAll ();
	}

	/// <summary>
	/// Throws if no object has that name or it has no Text, because Find returns null.
	/// </summary>
	static string Shown (string name) => Find (name).GetComponent<Text> ().text;

	[Fact]
	public void Runner_speeds_up_by_the_last_frames_increment ()
	{
		Load ("LEVEL 1");
		Frame ("");
		Frame ("");
		// Combines Load's movespeed 5 and diviser 100 with the 1/60 frame time: 5 + 1/60/100 ≈
		// 5.000167, compared to five decimal places.
		Assert.Equal (5 + 1.0 / 60 / 100, Find ("player").GetComponent<Rigidbody2D> ().velocity.x, 5);
	}

	[Fact]
	public void Jumps_only_from_the_ground ()
	{
		Load ("LEVEL 1");
		Frame ("space");
		var player = Find ("player");
		var animator = player.GetComponent<Animator> ();
		Assert.Equal ("jump", animator.trigger);
		Assert.True (player.transform.position.y > -4);
		for (int i = 0; i < 4; i++)
			Frame ("");
		// Clearing the trigger lets the next assertion see whether the click frame sets it again.
		animator.trigger = null;
		Frame ("click");
		Assert.Null (animator.trigger);
	}

	[Fact]
	public void Camera_keeps_player_x_plus_decale ()
	{
		Load ("LEVEL 1");
		Frame ("");
		// The camera's Update in the next frame runs before Frame moves the player, so it sees
		// this x.
		var x = Find ("player").transform.position.x;
		Frame ("");
		var camera = Find ("camera").transform.position;
		Assert.Equal ((x + 3, 0f, -10f), (camera.x, camera.y, camera.z));
	}

	[Fact]
	public void Score_is_distance_over_five_and_a_higher_one_is_saved ()
	{
		Load ("LEVEL 1");
		Frame ("");
		var x = Find ("player").transform.position.x;
		Frame ("");
		// The score updates before the second frame's move, so it uses the x read after the first
		// frame.
		Assert.Equal ("" + x / 5, Shown ("count"));
		Assert.Equal (x / 5, PlayerPrefs.GetFloat ("HighscoreDino", 0));
		// The key reaches the file only if the game called PlayerPrefs.Save.
		Assert.Contains ("HighscoreDino", File.ReadAllText ("playerprefs.txt"));
	}

	[Fact]
	public void A_lower_score_keeps_the_best ()
	{
		PlayerPrefs.SetFloat ("HighscoreDino", 100);
		Load ("LEVEL 1");
		Frame ("");
		Frame ("");
		Assert.Equal ("100", Shown ("best"));
		Assert.Equal (100, PlayerPrefs.GetFloat ("HighscoreDino", 0));
	}

	[Fact]
	public void Menu_shows_the_saved_best_or_zero ()
	{
		Load ("menustart");
		Assert.Equal ("0", Shown ("best"));
		PlayerPrefs.SetFloat ("HighscoreDino", 12.5f);
		Load ("menustart");
		Assert.Equal ("12.5", Shown ("best"));
	}

	[Fact]
	public void Cactus_loses ()
	{
		Load ("LEVEL 1");
		// The lose load requested by the trigger runs at the end of the same frame.
		Frame ("cactus");
		Assert.Equal ("lose", level);
	}

	[Fact]
	public void Ground_destroys_only_prop_bomb ()
	{
		Load ("LEVEL 1");
		Frame ("bomb");
		Assert.Null (Find ("prop_bomb"));
		Find ("ground").SendMessage ("OnCollisionEnter2D", new Collision2D { gameObject = Find ("player") });
		Assert.NotNull (Find ("player"));
	}

	[Fact]
	public void Play_loads_level_1 ()
	{
		Load ("menustart");
		Frame ("play");
		Assert.Equal ("LEVEL 1", level);
	}

	[Fact]
	public void Reset_deletes_every_key_and_reloads_the_menu ()
	{
		PlayerPrefs.SetInt ("COUNTER", 4);
		Load ("menustart");
		Frame ("reset");
		Assert.Equal ("menustart", level);
		Assert.Equal (0, PlayerPrefs.GetInt ("COUNTER"));
	}

	[Fact]
	public void Only_one_finger_loads_level_1v1 ()
	{
		Load ("menustart");
		Frame ("touch touch");
		Assert.Equal ("menustart", level);
		Frame ("touch");
		Assert.Equal ("level 1v1", level);
	}

	[Fact]
	public void Counter_is_read_at_start ()
	{
		PlayerPrefs.SetInt ("COUNTER", 7);
		Load ("menustart");
		// counterr is read during the Start that Load sends.
		Assert.Equal (7, Find ("save").GetComponent<testdesauvegarde> ().counterr);
	}
}
