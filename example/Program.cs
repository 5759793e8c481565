using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;

// The start: builds the first scene, then takes a player's commands, one a line, until quit or the end of input.
Scenes.Start();
// Stops on Application.Quit, which sets Engine.quit, at the end of input, or on "quit" with any
// spaces around it.
for (string line; !Engine.quit && (line = Console.ReadLine()) != null && line.Trim() != "quit"; ) {
	Commands.Do(line);
}

public static class Commands {

	public static void Do(string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) {
			return;
		}
		float number = 0;
		// The invariant culture makes "2.5" read the same in every locale, and "1,000" reads as a
		// thousand. A wait without a valid number goes to the help text below.
		if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out number)) {
			Engine.Run(number);
			return;
		}
		// a frame first, so that what was just shown or loaded has started
		Engine.Step();
		if (words[0] == "show") {
			Engine.Show();
		} else if (words[0] == "kill") {
			if (GameObject.Find("LevelHandler") == null) {
				Console.WriteLine("there are no enemies here");
			} else {
				// This only raises the count. No enemy object is touched.
				GameObject.Find("LevelHandler").GetComponent<Score>().noOfEnemiesKilled++;
			}
		} else if ((words[0] == "click" && words.Length == 2) || (words[0] == "send" && words.Length >= 3 && (words.Length == 3 || float.TryParse(words[3], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out number)))) {
			GameObject target = GameObject.Find(words[1]);
			if (target == null) {
				Console.WriteLine(words[1] + " is not on screen");
			} else if (words[0] == "click") {
				// a tap, as NGUI sends it
				target.SendMessage("OnClick");
				Engine.Step();
			} else {
				// The number goes as a boxed float only when it was given. Otherwise a method that
				// takes a parameter gets null.
				target.SendMessage(words[2], words.Length > 3 ? number : null);
			}
		} else {
			Console.WriteLine("commands: click NAME, wait SECONDS, kill, send NAME METHOD [NUMBER], show, quit");
		}
	}
}
