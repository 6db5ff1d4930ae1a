using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays Scene1 as the example builds it, on the commands a player types, and keeps what it prints.
// The scripts' static fields are put back as they were at the start, as a new run of the game has them.
public class Play {
	static readonly Dictionary<FieldInfo, object> statics = typeof(Bowling).Assembly.GetTypes()
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));
	readonly StringWriter output = new StringWriter();
	readonly Game game;

	public Play(params string[] commands) {
		foreach (KeyValuePair<FieldInfo, object> s in statics) s.Key.SetValue(null, s.Value);
		Console.SetOut(output);
		game = new Game();
		Run(commands);
	}

	// Runs the commands and returns what they printed.
	public string Run(params string[] commands) {
		int start = output.GetStringBuilder().Length;
		foreach (string c in commands) game.Run(c);
		return output.ToString().Substring(start);
	}

	public string Printed { get { return output.ToString(); } }

	public static GameObject Object(string name) {
		return Engine.objects.Find(g => g.name == name && !g.prefab);
	}

	public static bool Up(string name) {
		return Object(name).activeInHierarchy;
	}

	public static Vector3 Velocity() {
		return Object("Ball(Clone)").GetComponent<Rigidbody>().velocity;
	}
}
