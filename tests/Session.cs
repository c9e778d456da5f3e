using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test begins with fresh prefs and the start's scene, and drives it with the start's typed commands.
/// </summary>
public abstract class Session : IDisposable {
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter();
	readonly CultureInfo culture = CultureInfo.CurrentUICulture;

	protected Session () {
		Console.SetOut(output);
		PlayerPrefs.DeleteAll();
		Program.Start();
	}

	public void Dispose () {
		Console.SetOut(console);
		CultureInfo.CurrentUICulture = culture;
		Environment.SetEnvironmentVariable("UNITY_PLATFORM", null);
	}

	protected MetronomeController Controller {
		get { return GameObject.Find("Metronome").GetComponent<MetronomeController>(); }
	}

	/// <summary>
	/// Runs the commands and returns what they printed.
	/// </summary>
	protected string Run (params string[] commands) {
		return Printed(() => Array.ForEach(commands, Program.Command));
	}

	protected string Printed (Action action) {
		output.GetStringBuilder().Clear();
		action();
		return output.ToString();
	}

	/// <summary>
	/// A field of the last state line printed.
	/// </summary>
	protected static string State (string printed, string field) {
		string line = printed.Split('\n').Last(l => l.StartsWith("t="));
		return line.Split(' ').First(part => part.StartsWith(field + "=")).Substring(field.Length + 1);
	}

	/// <summary>
	/// The clips that started, as "time name".
	/// </summary>
	protected static List<string> Played (string printed) {
		return printed.Split('\n').Where(l => l.StartsWith("sound ") && l.Contains(" play ")).Select(l => l.Split(' ')[1] + " " + l.Split(' ')[3].Trim()).ToList();
	}

	/// <summary>
	/// Starts the metronome and lets two BGM loops play at 120 BPM, so a stop may prompt.
	/// </summary>
	protected void PlayTwoLoops () {
		Run("click Button_start", "wait 33");
	}
}
