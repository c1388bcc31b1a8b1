/*
 * Runs the game headless from a text script: the scenes are registered, Splash is loaded, and each
 * line read from standard input is echoed and then handed to Commands.Run. Commands turns one line
 * into a single action. It can advance time in 1/60-second frames through Host.Step, send a
 * message to a named object, queue a key or touch for the next frame, fake a collision for the
 * player car, set the level list's scrollbar, or print an object's state or a stored preference.
 * Missing words, unparsable numbers and unknown names are reported as one error line, and reading
 * continues.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part: starts the game at Splash, then plays the commands read from standard input.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		Host.Load("Splash");
		string line;
		// Reading stops at end of input or once something has asked to quit, so lines after a quit
		// are never echoed or run.
		while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
		{
			Console.WriteLine("> " + line);
			Commands.Run(line);
		}
	}
}

public static class Commands
{
	const float FrameStep = 1 / 60f;

	public static void Run(string line)
	{
		// Runs of spaces are dropped, so a blank or all-space line gives zero words and is
		// ignored.
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		try
		{
			switch (words[0])
			{
			case "wait":
				// The seconds are turned into whole frames: "wait 0.5" gives 0.5 / (1/60) = 30
				// steps. A wait shorter than half a frame rounds to zero and runs nothing. A quit
				// during the wait ends it early.
				for (int i = (int)Math.Round(Number(words[1]) / FrameStep); i > 0 && !Host.QuitRequested; i--) Host.Step(FrameStep);
				break;
			case "click":
				var target = GameObject.Find(words[1]) ?? throw new ArgumentException("no active object " + words[1]);
				// A fourth word is passed as the message's single argument, as a string. Any words
				// after it are ignored.
				if (words.Length > 3) target.SendMessage(words[2], words[3]);
				else target.SendMessage(words[2]);
				break;
			case "key":
				Host.Key(Enum.Parse<KeyCode>(words[1]));
				break;
			case "touch":
				// The movement delta is read only when both words are there (six words in all).
				// With five words the fifth is ignored and the delta stays zero.
				var delta = words.Length > 5 ? new Vector2(Number(words[4]), Number(words[5])) : new Vector2(0, 0);
				Host.Touch(new Touch(Enum.Parse<TouchPhase>(words[1]), new Vector2(Number(words[2]), Number(words[3])), delta));
				break;
			case "hit":
				Hit(words[1]);
				break;
			case "scroll":
				var bar = UnityEngine.Object.FindObjectOfType<Scrollbar>() ?? throw new ArgumentException("no level list here");
				bar.value = Number(words[1]);
				break;
			case "show":
				Show(words[1]);
				break;
			case "pref":
				Console.WriteLine(words[1] + "=" + Host.Pref(words[1]));
				break;
			default:
				throw new ArgumentException("unknown command " + words[0]);
			}
		}
		catch (Exception e) when (e is ArgumentException || e is IndexOutOfRangeException || e is FormatException)
		{
			// ArgumentException carries its own text, which includes the failed Enum.Parse
			// lookups. A missing word (index out of range) or a bad number (format) gets the
			// generic message instead. Any other exception type is not caught here.
			Console.WriteLine("error: " + (e is ArgumentException ? e.Message : "bad command " + line));
		}
	}

	static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

	/// <summary>The player car runs into the nearest active object with the tag.</summary>
	static void Hit(string tag)
	{
		var car = GameObject.Find("PlayerCar") ?? throw new ArgumentException("no player car here");
		// Distance is measured from the car's position. With several tagged objects the closest
		// one wins, and on a tie the first one returned by the lookup wins.
		var target = GameObject.FindGameObjectsWithTag(tag).OrderBy(g => Vector3.Distance(g.transform.position, car.transform.position)).FirstOrDefault()
			?? throw new ArgumentException("no active object tagged " + tag);
		// The contact is placed at the target's centre with an upward normal. The target's
		// Collider may be null if it has none.
		var contact = new ContactPoint { point = target.transform.position, normal = Vector3.up };
		var collision = new Collision { collider = target.GetComponent<Collider>(), contacts = new[] { contact } };
		// Enter is sent before Stay, as a real first contact would be. DontRequireReceiver means a
		// car with no handler for either message gives no error.
		car.SendMessage("OnCollisionEnter", collision, SendMessageOptions.DontRequireReceiver);
		car.SendMessage("OnCollisionStay", collision, SendMessageOptions.DontRequireReceiver);
	}

	static void Show(string name)
	{
		// Host.Find also sees inactive objects, so hidden screens can be inspected. Objects taken
		// out by Host.Prefab are not in its list.
		var go = Host.Find(name) ?? throw new ArgumentException("no object " + name);
		var text = go.GetComponent<Text>();
		var image = go.GetComponent<Image>();
		// Fill is printed with two decimals in the invariant culture, so 0.5 shows as "fill=0.50".
		Console.WriteLine(name + ": " + (go.activeInHierarchy ? "active" : "inactive")
			+ (text != null ? " text=" + text.text : "")
			+ (image != null ? " fill=" + image.fillAmount.ToString("0.00", CultureInfo.InvariantCulture) : ""));
	}
}
