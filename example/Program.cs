// Does the engine's part for src/: builds one level as a scene would, then plays one frame a line of standard input.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// The level is built once, then each line of standard input drives exactly one frame until
// ReadLine returns null at the end of input.
var level = new Level ();
for (string line; (line = Console.ReadLine ()) != null;)
	level.Frame (line);

public class Level
{
	/// <summary>
	/// Only the player gets a tag; the camera, controler and menuu objects keep the stub's default
	/// "Untagged".
	/// </summary>
	public GameObject player = new () { tag = "Player" }, camera = new (), controler = new (), menuu = new ();
	/// <summary>
	/// Frame matches a word to the first trigger with that tag that is not destroyed, so the second
	/// "Madeira" or "Ponte" object is reached only once the first is destroyed; indices 4 and 5 get
	/// the Morte and Vitoria components below.
	/// </summary>
	public GameObject[] triggers = new[] { "Madeira", "Madeira", "Ponte", "Ponte2", "Morte", "Vitoria" }
		.Select (tag => new GameObject { tag = tag }).ToArray ();
	public Player script;
	/// <summary>
	/// Holds the triggers touched in the previous frame, so OnTriggerEnter2D goes out only on the
	/// first frame of contact.
	/// </summary>
	List<GameObject> touched = new ();
	int frame;

	public Level ()
	{
		player.AddComponent<Rigidbody2D> ();
		player.AddComponent<Collider2D> ();
		script = player.AddComponent<Player> ();
		script.Madeira = new GameObject ();
		script.Madeira.SetActive (false);
		script.Ponte = new GameObject ();
		script.Ponte2 = new GameObject ();
		script.jumpTime = 0.5f;
		camera.AddComponent<Camera> ().Player = player.transform;
		foreach (var trigger in triggers)
			trigger.AddComponent<Collider2D> ();
		triggers[4].AddComponent<Morte> ();
		triggers[5].AddComponent<Vitoria> ();
		controler.AddComponent<Controler> ();
		menuu.AddComponent<Menuu> ();
		// Start goes out only after every object has all its components: triggers first, then
		// player, camera, controler and menuu.
		foreach (var obj in triggers.Concat (new[] { player, camera, controler, menuu }))
			obj.SendMessage ("Start");
	}

	public void Frame (string line)
	{
		var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		// "left" wins when a line names both directions.
		Input.horizontal = words.Contains ("left") ? -1 : words.Contains ("right") ? 1 : 0;
		// Cleared each frame, so a key counts as pressed only in the frame whose line names it.
		Input.keysDown.Clear ();
		if (words.Contains ("space"))
			Input.keysDown.Add (KeyCode.Space);
		if (words.Contains ("e"))
			Input.keysDown.Add (KeyCode.E);
		player.SendMessage ("Update");
		player.SendMessage ("FixedUpdate");

		var body = player.GetComponent<Rigidbody2D> ();
		// Gravity and movement are applied after the player's FixedUpdate; with deltaTime 0.1, a
		// body resting at y 0 gets velocity.y -0.981, then position y -0.0981, which the floor
		// check resets to 0 with zero vertical velocity.
		body.velocity.y -= 9.81f * Time.deltaTime;
		// Vector3 is a struct, so this is a copy that must be written back to the transform.
		var position = player.transform.position;
		position.x += body.velocity.x * Time.deltaTime;
		position.y += body.velocity.y * Time.deltaTime;
		if (position.y < 0) {
			position.y = 0;
			body.velocity.y = 0;
		}
		player.transform.position = position;

		var touching = words.Select (word => triggers.FirstOrDefault (t => t.tag == word && !t.destroyed)).Where (t => t != null).ToList ();
		foreach (var trigger in touching) {
			// Enter is sent only when the trigger was absent last frame, to both sides; Stay goes
			// to the player every frame, including the first.
			if (!touched.Contains (trigger)) {
				player.SendMessage ("OnTriggerEnter2D", trigger.GetComponent<Collider2D> ());
				trigger.SendMessage ("OnTriggerEnter2D", player.GetComponent<Collider2D> ());
			}
			player.SendMessage ("OnTriggerStay2D", trigger.GetComponent<Collider2D> ());
		}
		// Triggers no longer named just drop out of the list; no exit message is sent.
		touched = touching;
		camera.SendMessage ("Update");

		// A word starting "Menuu." goes to menuu and any other dotted word to controler, with the
		// text after the first dot as the method name, so "Controler.Quit" sends "Quit".
		foreach (var button in words.Where (word => word.Contains ('.')))
			(button.StartsWith ("Menuu.") ? menuu : controler).SendMessage (button.Split ('.')[1]);
		Console.WriteLine ($"{++frame} player {player.transform.position} camera {camera.transform.position} wood {script.EstaMadeira}"
			+ $" bridges {script.Ponte.activeSelf} {script.Ponte2.activeSelf} scene {Application.loadedLevelName} quit {Application.quitAsked}");
	}
}
