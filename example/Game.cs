// The start of the game. It does the engine's part: starts the stand-in leaderboard server, builds Scene1
// on the engine stand-in, runs the game loop and takes typed commands, one a line (see README.md).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Game {
	static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

	public Game() {
		// Reset comes first so that objects, time, timeScale, volume and held axes and buttons
		// from an earlier Game do not carry over; the address is then set before the scene loads,
		// because Scene1.Build reads it when it wires both leaderboards.
		Engine.Reset();
		Scene1.LeaderboardAddress = new LeaderboardServer().Address;
		Engine.scenes["Scene1"] = Scene1.Build;
		SceneManager.LoadScene("Scene1");
	}

	public static void Main() {
		Game game = new Game();
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit") {
			try {
				game.Run(line);
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
				Console.WriteLine("can't read: " + line);
			}
		}
	}

	public void Run(string line) {
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		string rest = string.Join(" ", w.Skip(1));
		switch (w[0]) {
			case "wait":
				// Seconds become frames of FixedStep: wait 1 gives 50 frames and wait 0.004 gives
				// none. FixedStep is the float 0.02, a hair under it, so wait 0.01 works out just
				// over 0.5 and runs one frame. A negative time runs nothing.
				for (int i = (int)Math.Round(double.Parse(w[1], Invariant) / Engine.FixedStep); i > 0; i--) Engine.Frame();
				break;
			case "key":
				Input.keys.Add(w[1]);
				// The key is down only for this one frame, since Engine.Frame clears the keys at
				// its end.
				Engine.Frame();
				break;
			case "button":
				if (w[2] == "down") Input.buttons.Add(w[1]);
				else Input.buttons.Remove(w[1]);
				break;
			case "axis":
				Input.axes[w[1]] = float.Parse(w[2], Invariant);
				break;
			case "press":
			case "release":
			case "click":
				Pointer(w[0], Reach(rest));
				break;
			case "type":
				// Only w[1] names the field, so its name must be one word; the words after it, or
				// nothing, become the text.
				GameObject field = Reach(w[1]);
				if (field != null) field.GetComponent<InputField>().text = string.Join(" ", w.Skip(2));
				break;
			case "hit":
			case "enter":
				Touch(w);
				break;
			case "show":
				if (rest == "") Show();
				else Show(Find(rest));
				break;
			default:
				Console.WriteLine("unknown command: " + w[0]);
				break;
		}
	}

	static GameObject Find(string name) {
		// Prefabs are skipped so the template ball never answers for the ball in play. Among equal
		// names the first created wins, so "Bail Glow Left 1" finds the batsman's glow, not the
		// bowler's.
		GameObject g = Engine.objects.Find(o => o.name == name && !o.prefab);
		if (g == null) Console.WriteLine("no object " + name);
		return g;
	}

	// The event system reaches only active objects.
	static GameObject Reach(string name) {
		GameObject g = Find(name);
		if (g == null || g.activeInHierarchy) return g;
		Console.WriteLine(name + " is not active");
		return null;
	}

	static void Pointer(string action, GameObject g) {
		if (g == null) return;
		// press sends only pointer-down, release only pointer-up, and click sends both and then
		// the action the scene wired for that button, if any.
		if (action != "release") g.GetComponent<IPointerDownHandler>()?.OnPointerDown(new PointerEventData());
		if (action != "press") g.GetComponent<IPointerUpHandler>()?.OnPointerUp(new PointerEventData());
		if (action == "click" && Scene1.Clicks.TryGetValue(g, out Action click)) click();
	}

	// The ball in play meets a collider (hit, at its position plus an offset) or enters a trigger.
	static void Touch(string[] w) {
		int n = w.Length;
		float[] offset = new float[3];
		// Three trailing numbers are an offset and drop out of the name: "hit Wall 0 1 0" has n 5
		// and becomes n 2, names Wall and puts the ball one unit above it; "hit Score1" keeps a
		// zero offset.
		if (w[0] == "hit" && n >= 5 && Enumerable.Range(0, 3).All(i => float.TryParse(w[n - 3 + i], NumberStyles.Float, Invariant, out offset[i]))) n -= 3;
		// FindWithTag skips inactive objects, so the tagged prefab is passed over and the first
		// live clone is taken.
		GameObject ball = GameObject.FindWithTag("Ball");
		if (ball == null) {
			Console.WriteLine("no ball in play");
			return;
		}
		GameObject target = Find(string.Join(" ", w, 1, n - 1));
		if (target == null) return;
		if (w[0] == "enter") {
			Engine.Send(target, "OnTriggerEnter", ball.GetComponent<Collider>());
			return;
		}
		ball.transform.position = target.transform.position + new Vector3(offset[0], offset[1], offset[2]);
		Engine.Send(target, "OnCollisionEnter", new Collision(ball));
		Engine.Send(ball, "OnCollisionEnter", new Collision(target));
	}

	static string Number(double v) {
		return v.ToString("0.###", Invariant);
	}

	static void Show() {
		Console.WriteLine("time " + Number(Engine.time) + "  timeScale " + Number(Time.timeScale) + "  volume " + Number(AudioListener.volume));
		Console.WriteLine("balls " + Bowling.BallCount + "  five overs " + Bowling.BallCounterFiveOvers + "  stopBowling " + BowledEnd.stopBowling + "  score " + ScoreKeeper.Score);
		Console.WriteLine("up: " + string.Join(", ", Scene1.Panels.Where(p => p.activeInHierarchy).Select(p => p.name)));
	}

	static void Show(GameObject g) {
		if (g == null) return;
		string s = g.name + ": active " + g.activeInHierarchy + "  position " + g.transform.position + "  eulerAngles " + g.transform.eulerAngles;
		string text = g.GetComponent<Text>()?.text ?? g.GetComponent<InputField>()?.text ?? g.GetComponent<TextMesh>()?.text;
		// Newlines become " | " so a leaderboard's several lines stay on one output line.
		if (text != null) s += "  text \"" + text.Replace("\n", " | ") + "\"";
		if (g.GetComponent<MeshRenderer>() != null) s += "  renderer " + g.GetComponent<MeshRenderer>().enabled;
		if (g.GetComponent<AudioSource>() != null) s += "  volume " + Number(g.GetComponent<AudioSource>().volume);
		if (g.GetComponent<Rigidbody>() != null) s += "  velocity " + g.GetComponent<Rigidbody>().velocity;
		Console.WriteLine(s);
	}
}
