/*
 * Drives the game from standard input: each line is split into words, echoed, and run as a command
 * against the objects of the loaded scene, and most commands then advance one frame. A command
 * missing its arguments surfaces as an index or format exception and is reported, and the loop
 * goes on.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Starts the game on the stand-in engine: PlayerPrefs in the file named by the first argument,
/// then the menu scene, then one command a line from standard input, each followed by a frame.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		PlayerPrefs.Open(args.Length > 0 ? args[0] : "playerprefs.txt");
		Scenes.Register();
		SceneManager.sceneLoaded += name => Console.WriteLine("scene " + name);
		// The menu is built and awake here, but its Start methods wait for this first frame.
		SceneManager.LoadScene("MenuScene");
		PlayerLoop.Frame();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// Runs of spaces count as one separator, so a blank line gives no words and is
			// skipped.
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			Console.WriteLine("> " + line.Trim());
			try
			{
				Run(words);
			}
			catch (Exception exception) when (exception is IndexOutOfRangeException || exception is FormatException)
			{
				Console.WriteLine("incomplete command: " + line.Trim());
			}
		}
	}

	static void Run(string[] words)
	{
		switch (words[0])
		{
			case "wait":
				// Runs round(seconds × 60) frames with no extra frame after: "wait 0.5" gives 30
				// frames.
				PlayerLoop.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
				return;
			case "prefs":
				foreach (string entry in PlayerPrefs.Lines()) Console.WriteLine(entry);
				return;
			case "show":
				Show(Find(words[1]));
				return;
			case "key":
				KeyCode key;
				if (!Enum.TryParse(words[1], out key))
				{
					Console.WriteLine("unknown key: " + words[1]);
					return;
				}
				PlayerLoop.Press(key);
				break;
			case "click":
				int number;
				// The optional fourth word goes to the message as an int when it parses, else as
				// text; without it the receiver needs a method with no parameters.
				object argument = words.Length < 4 ? null : int.TryParse(words[3], out number) ? number : words[3];
				if (Find(words[1]) == null) return;
				Find(words[1]).SendMessage(words[2], argument);
				break;
			case "stay":
			case "exit":
			case "hit":
				GameObject first = Find(words[1]), second = Find(words[2]);
				if (first == null || second == null) return;
				if (words[0] == "hit") first.SendMessage("OnCollisionEnter", new Collision(second));
				else first.SendMessage(words[0] == "stay" ? "OnTriggerStay" : "OnTriggerExit", second.GetComponent<Collider>());
				break;
			default:
				Console.WriteLine("unknown command: " + words[0]);
				return;
		}
		// Key, click and collision commands end here: the pressed key is seen only in this frame,
		// and a scene a script asked for is loaded at its end.
		PlayerLoop.Frame();
	}

	/// <summary>
	/// The object of that name in the scene, an active one first.
	/// </summary>
	static GameObject Find(string name)
	{
		// Inactive objects are searched too; OrderBy is stable, so active objects come first and
		// each group keeps scene order.
		GameObject found = UnityEngine.Object.FindObjectsOfType<GameObject>(true).OrderBy(gameObject => !gameObject.activeSelf).FirstOrDefault(gameObject => gameObject.name == name);
		if (found == null) Console.WriteLine("no object named " + name);
		return found;
	}

	static void Show(GameObject shown)
	{
		if (shown == null) return;
		Console.WriteLine(shown.name + ": active " + shown.activeSelf + ", position " + shown.transform.position + ", scale " + shown.transform.localScale);
		Text text = shown.GetComponent<Text>();
		if (text != null) Console.WriteLine("  text \"" + text.text.Replace("\n", "\\n") + "\", enabled " + text.enabled);
		Image image = shown.GetComponent<Image>();
		if (image != null) Console.WriteLine("  sprite " + (image.sprite == null ? "none" : image.sprite.name) + ", enabled " + image.enabled);
		Rigidbody body = shown.GetComponent<Rigidbody>();
		if (body != null) Console.WriteLine("  rigidbody mass " + body.mass + ", velocity " + body.velocity + ", kinematic " + body.isKinematic);
		HingeJoint hinge = shown.GetComponent<HingeJoint>();
		if (hinge != null && hinge.connectedBody != null) Console.WriteLine("  hinged to " + hinge.connectedBody.gameObject.name);
		foreach (MonoBehaviour script in shown.GetComponents<MonoBehaviour>()) Console.WriteLine("  " + script.GetType().Name + ", enabled " + script.enabled);
	}
}
