// Stand-in for the Unity 4 engine's platform services: application, screen, input, prefs, log and random numbers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine {

	public enum RuntimePlatform {
		OSXEditor = 0,
		OSXPlayer = 1,
		WindowsPlayer = 2,
		WindowsEditor = 7,
		IPhonePlayer = 8,
		Android = 11,
		LinuxPlayer = 13,
	}

	public enum SystemLanguage {
		Chinese = 6,
		English = 10,
		Japanese = 22,
		Korean = 23,
	}

	public enum KeyCode {
		Escape = 27,
	}

	public enum CameraClearFlags {
		SolidColor = 2,
	}

	public static class Application {
		public static int targetFrameRate = -1;

		/// <summary>
		/// Android unless UNITY_PLATFORM names another platform.
		/// </summary>
		public static RuntimePlatform platform {
			get {
				RuntimePlatform value;
				string name = Environment.GetEnvironmentVariable("UNITY_PLATFORM");
				return Enum.TryParse(name, out value) ? value : RuntimePlatform.Android;
			}
		}

		/// <summary>
		/// From the current UI culture: ja, zh and ko have their languages, the rest is English.
		/// </summary>
		public static SystemLanguage systemLanguage {
			get {
				switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName) {
				case "ja":
					return SystemLanguage.Japanese;
				case "zh":
					return SystemLanguage.Chinese;
				case "ko":
					return SystemLanguage.Korean;
				default:
					return SystemLanguage.English;
				}
			}
		}

		/// <summary>
		/// There is no browser or store here: the address is printed.
		/// </summary>
		public static void OpenURL (string url) {
			Console.WriteLine("open " + url);
		}

		public static void Quit () {
			Console.WriteLine("quit");
			Engine.quit = true;
		}
	}

	public static class SystemInfo {
		public static string operatingSystem {
			get {
				switch (Application.platform) {
				case RuntimePlatform.Android:
					return "Android OS 4.4.2 / API-19";
				case RuntimePlatform.IPhonePlayer:
					return "iPhone OS 8.1";
				default:
					return Environment.OSVersion.ToString();
				}
			}
		}
	}

	public static class Screen {
		public static int height = 1920;
		public static int sleepTimeout;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Input {
		public static Vector3 mousePosition;
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();

		public static bool GetKey (KeyCode key) {
			return held.Contains(key);
		}

		/// <summary>
		/// For the host: a key goes down (true) or up (false).
		/// </summary>
		public static void SetKey (KeyCode key, bool down) {
			if (down) {
				held.Add(key);
			} else {
				held.Remove(key);
			}
		}
	}

	/// <summary>
	/// Ints by key, written by Save to a plain text file in the working folder and read back on first use.
	/// </summary>
	public static class PlayerPrefs {
		const string File = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values {
			get {
				if (values == null) {
					values = new Dictionary<string, int>();
					if (System.IO.File.Exists(File)) {
						foreach (string line in System.IO.File.ReadAllLines(File)) {
							string[] pair = line.Split('=');
							values[pair[0]] = int.Parse(pair[1], CultureInfo.InvariantCulture);
						}
					}
				}
				return values;
			}
		}

		public static bool HasKey (string key) {
			return Values.ContainsKey(key);
		}

		public static int GetInt (string key) {
			int value;
			return Values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value) {
			Values[key] = value;
		}

		public static void DeleteAll () {
			Values.Clear();
		}

		public static void Save () {
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in Values) {
				lines.Add(pair.Key + "=" + pair.Value.ToString(CultureInfo.InvariantCulture));
			}
			System.IO.File.WriteAllLines(File, lines);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine(message);
		}
	}

	public static class Random {
		static readonly System.Random source = new System.Random();

		/// <summary>
		/// From min up to, not including, max.
		/// </summary>
		public static int Range (int min, int max) {
			return source.Next(min, max);
		}
	}

	public static class Mathf {
		public static float Floor (float f) {
			return (float)Math.Floor(f);
		}

		public static int FloorToInt (float f) {
			return (int)Math.Floor(f);
		}
	}
}
