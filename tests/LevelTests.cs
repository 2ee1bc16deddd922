/*
 * Tests that build a fresh Level, reset the static Application state, and then drive it either
 * through whole Frame lines or by sending single messages straight to one object. Input is static
 * and the constructor does not reset it, so values a test sets directly stay until a Frame call
 * overwrites horizontal and clears keysDown.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
	/// <summary>
	/// xUnit creates a new instance for each test, so each test gets its own level.
	/// </summary>
	Level level = new ();

	public LevelTests ()
	{
		Application.loadedLevelName = null;
		Application.quitAsked = false;
	}

	[Fact]
	public void CameraFollowsPlayerWithinBounds ()
	{
		level.Frame ("right");
		Assert.Equal (level.player.transform.position, level.camera.transform.position);
		// Player positions far beyond either end are expected to leave the camera at fixed limits
		// instead of following.
		level.player.transform.position = new Vector3 (100, 20, 0);
		level.camera.SendMessage ("Update");
		Assert.Equal (new Vector3 (56.3f, 10.1f, 0), level.camera.transform.position);
		level.player.transform.position = new Vector3 (-100, -20, 0);
		level.camera.SendMessage ("Update");
		Assert.Equal (new Vector3 (-6.3f, -0.7f, 0), level.camera.transform.position);
	}

	[Fact]
	public void AxisSetsHorizontalVelocityAndKeepsVertical ()
	{
		var body = level.player.GetComponent<Rigidbody2D> ();
		// The vertical velocity of 3 must survive FixedUpdate while only x is set from the axis.
		body.velocity = new Vector2 (0, 3);
		Input.horizontal = -1;
		level.player.SendMessage ("FixedUpdate");
		Assert.Equal (new Vector2 (-Player.vel, 3), body.velocity);
	}

	[Fact]
	public void SpaceJumpsOnlyWhenNotJumpingAndAgainAfterJumpTime ()
	{
		// Pressed without Frame, so no gravity runs before velocity.y is compared with jumpForce.
		Input.keysDown.Add (KeyCode.Space);
		level.player.SendMessage ("Update");
		Assert.True (level.script.isJumping);
		Assert.Equal (level.script.jumpForce, level.player.GetComponent<Rigidbody2D> ().velocity.y);
		level.Frame ("space");
		Assert.True (level.script.jumpTimeCounter < level.script.jumpTime);
		// Five empty frames of 0.1 seconds each are expected to end a jump whose jumpTime the
		// level sets to 0.5.
		for (int i = 0; i < 5; i++)
			level.Frame ("");
		Assert.False (level.script.isJumping);
		level.Frame ("space");
		Assert.Equal (level.script.jumpTime, level.script.jumpTimeCounter);
	}

	[Fact]
	public void WoodBuildsOneBridgeEach ()
	{
		var player = level.script;
		Assert.False (player.Ponte.activeSelf || player.Ponte2.activeSelf);
		// Pressing E at a bridge without wood is expected to build nothing.
		level.Frame ("Ponte e");
		Assert.False (player.Ponte.activeSelf);
		level.Frame ("Madeira e");
		// triggers[0] is the first "Madeira" object; once it is destroyed, the next "Madeira" word
		// reaches triggers[1].
		Assert.True (player.EstaMadeira && player.Madeira.activeSelf && level.triggers[0].destroyed);
		level.Frame ("Ponte e");
		Assert.True (player.Ponte.activeSelf);
		Assert.False (player.EstaMadeira || player.Madeira.activeSelf);
		level.Frame ("Ponte2 e");
		Assert.False (player.Ponte2.activeSelf);
		// Here E is pressed in a separate Update call, and the next line naming the wood has no
		// "e".
		Input.keysDown.Add (KeyCode.E);
		level.player.SendMessage ("Update");
		level.Frame ("Madeira");
		Assert.True (player.EstaMadeira);
		level.Frame ("Ponte2 e");
		Assert.True (player.Ponte2.activeSelf);
	}

	[Theory]
	[InlineData ("Morte", "GameOver")]
	[InlineData ("Vitoria", "Victory")]
	public void PlayerTouchingZoneLoadsItsScene (string tag, string scene)
	{
		level.Frame (tag);
		Assert.Equal (scene, Application.loadedLevelName);
	}

	[Fact]
	public void ZonesLoadTheirSceneOnlyForThePlayer ()
	{
		// A collider on an untagged object, which the zones are expected to ignore.
		var other = new GameObject ().AddComponent<Collider2D> ();
		foreach (var (zone, scene) in new[] { (level.triggers[4], "GameOver"), (level.triggers[5], "Victory") }) {
			Application.loadedLevelName = null;
			zone.SendMessage ("OnTriggerEnter2D", other);
			Assert.Null (Application.loadedLevelName);
			zone.SendMessage ("OnTriggerEnter2D", level.player.GetComponent<Collider2D> ());
			Assert.Equal (scene, Application.loadedLevelName);
		}
	}

	[Fact]
	public void ButtonsLoadTheirScenesAndQuit ()
	{
		// Each button is expected to load the scene named after its dot, including "Menuu.Cut".
		foreach (var button in "Controler.Menu Controler.GameOver Controler.Victory Controler.Game Menuu.Menu Menuu.GameOver Menuu.Cut Menuu.Victory Menuu.Game".Split ()) {
			level.Frame (button);
			Assert.Equal (button.Split ('.')[1], Application.loadedLevelName);
		}
		foreach (var button in new[] { "Controler.Quit", "Menuu.Quit" }) {
			// Reset before each button so each one is checked on its own.
			Application.quitAsked = false;
			level.Frame (button);
			Assert.True (Application.quitAsked);
		}
	}
}
