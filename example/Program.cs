// The start: lays out the scene as the Unity scene would, plays the engine's part and takes typed commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Program {
	/// <summary>
	/// Keyed by object name; a later control with the same name replaces the earlier entry.
	/// </summary>
	static readonly Dictionary<string, dfControl> controls = new Dictionary<string, dfControl>();
	/// <summary>
	/// State looks up each of these by name, so every one must be registered by Start. The order
	/// here is the order of the printed "shown" list.
	/// </summary>
	static readonly string[] shownNames = { "Button_start", "Button_stop", "Button_backbeat", "Button_backbeatON", "Beat_3", "Beat_4", "Count_On", "Count_Off" };

	static void Main () {
		Start();
		Console.WriteLine(State());
		string line;
		// Ends at end of input, on "quit", or once the engine has been told to quit, as the Escape
		// key can do.
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit" && !Engine.quit) {
			Command(line);
		}
	}

	/// <summary>
	/// Begins a fresh scene, lays it out, loads it and runs its first frame.
	/// </summary>
	public static void Start () {
		Engine.Begin();
		// Start can run again on the same process, so the previous scene's controls are dropped
		// before new ones are registered.
		controls.Clear();
		// Pointer commands give heights as a percentage of this, so "move DragZone 51" puts the
		// pointer at y = 510.
		Screen.height = 1000;

		GameObject mainCamera = new GameObject("Main Camera");
		mainCamera.AddComponent<Camera>();
		BPMColor bpmColor = mainCamera.AddComponent<BPMColor>();
		// Six tempo anchors times R, G and B make 18 values per palette.
		Palette(bpmColor, "", new float[] { 40, 60, 120, 30, 150, 110, 200, 160, 60, 230, 120, 40, 220, 60, 40, 240, 40, 90 });
		Palette(bpmColor, "_", new float[] { 20, 20, 60, 20, 80, 60, 120, 60, 20, 140, 60, 20, 140, 20, 20, 160, 20, 60 });

		GameObject light = new GameObject("Directional light");
		light.AddComponent<Light>();
		light.transform.eulerAngles = new Vector3(351.7683f, 32.24734f, 5.881485f);
		new GameObject("Weight");
		GameObject needle = new GameObject("Needle");

		GameObject[] se = new GameObject[9];
		for (int i = 0; i < 9; i++) {
			se[i] = Sound("SE" + i);
		}
		GameObject tapSE = Sound("TapSE");

		SoundManager soundManager = new GameObject("SoundManager").AddComponent<SoundManager>();
		// Index i holds the clip named BGM(20 + i), so index 0 is BGM20, index 100 is BGM120 and
		// index 180 is BGM200.
		soundManager.BGM = new AudioClip[181];
		for (int i = 0; i < soundManager.BGM.Length; i++) {
			soundManager.BGM[i] = new AudioClip("BGM" + (20 + i));
		}
		soundManager.SE = new AudioClip[] { new AudioClip("ButtonSE0"), new AudioClip("ButtonSE1"), new AudioClip("ButtonSE2") };

		GameObject metronome = new GameObject("Metronome");
		bpmColor.Metronome = metronome;
		MetronomeController controller = metronome.AddComponent<MetronomeController>();
		controller.Base = 4;
		controller.SE0 = se[0];
		controller.SE1 = se[1];
		controller.SE2 = se[2];
		controller.SE3 = se[3];
		controller.SE4 = se[4];
		controller.SE5 = se[5];
		controller.SE6 = se[6];
		controller.SE7 = se[7];
		controller.SE8 = se[8];
		controller.Metronome = metronome;
		Needle needleScript = metronome.AddComponent<Needle>();
		needleScript.needle = needle.transform;
		needleScript.Metronome = metronome;

		// The last argument is the starting visibility. Stop and the backbeat-on button begin
		// hidden, so each pair shows one button at a time.
		controller.Button_start = ButtonEvents("Button_start", "start", metronome, true);
		controller.Button_stop = ButtonEvents("Button_stop", "stop", metronome, false);
		controller.Button_backbeat = ButtonEvents("Button_backbeat", "backbeat", metronome, true);
		controller.Button_backbeatON = ButtonEvents("Button_backbeatON", "backbeat", metronome, false);
		// The beat and count buttons are not stored on the controller; only their Button_Events
		// reach it.
		ButtonEvents("Button_beat", "beat", metronome, true);
		ButtonEvents("Button_count", "count", metronome, true);
		controller.Beat_3 = Control<dfSprite>("Beat_3").gameObject;
		controller.Beat_4 = Control<dfSprite>("Beat_4").gameObject;
		controller.Count_On = Control<dfSprite>("Count_On").gameObject;
		controller.Count_Off = Control<dfSprite>("Count_Off").gameObject;
		controller.LabelTempo = Control<dfLabel>("Label_tempo").gameObject;

		foreach (string step in new string[] { "+1", "-1", "+5", "-5" }) {
			// "+1" becomes Button_plus1 and "-5" becomes Button_minus5, while buttonName keeps the
			// signed text.
			Button_PlusMinusEvents plusMinus = Control<dfButton>("Button_" + (step[0] == '+' ? "plus" : "minus") + step.Substring(1)).gameObject.AddComponent<Button_PlusMinusEvents>();
			plusMinus.buttonName = step;
			plusMinus.Metronome = metronome;
		}

		Button_TapEvents tap = Control<dfButton>("Button_tap").gameObject.AddComponent<Button_TapEvents>();
		tap.TapSE = tapSE;
		tap.buttonName = "tap";
		tap.Metronome = metronome;

		Control<dfPanel>("DragZone").gameObject.AddComponent<DragZoneEvents>().Metronome = metronome;

		// The language widgets are made before the panels, whose OnEnable picks among them.
		List<GameObject> widgets = new List<GameObject>();
		// Panel reads widgets by position: 0-2 TOEIC labels, 3-5 review buttons, 6-8 Info
		// jp/en/ch, 9-11 Window jp/en/ch. The TOEIC and review buttons run "", _JP, _CH, while
		// Info and Window run jp, en, ch.
		foreach (string suffix in new string[] { "", "_JP", "_CH" }) {
			GameObject toeic = Control<dfLabel>("TextLabel_TOEIC" + suffix).gameObject;
			toeic.AddComponent<Button_ToeicEvents>();
			widgets.Add(toeic);
		}
		foreach (string suffix in new string[] { "", "_JP", "_CH" }) {
			GameObject review = Control<dfButton>("ButtonReview" + suffix).gameObject;
			review.AddComponent<Button_ReviewEvents>();
			widgets.Add(review);
		}
		foreach (string name in new string[] { "Info_jp", "Info_en", "Info_ch", "Window_jp", "Window_en", "Window_ch" }) {
			widgets.Add(Control<dfSprite>(name).gameObject);
		}

		GameObject panelInfo = Panel("Panel_info", widgets);
		Button_InfoEvents info = Control<dfButton>("Button_info").gameObject.AddComponent<Button_InfoEvents>();
		info.PanelInfo = panelInfo;
		info.Metronome = metronome;
		Control<dfButton>("Button_infoBack").gameObject.AddComponent<Button_InfoBackEvents>().PanelInfo = panelInfo;

		// Both panels get the same twelve widget objects.
		GameObject panelReview = Panel("Panel_review", widgets);
		controller.PanelReview = panelReview;
		Control<dfButton>("Button_ReviewWindow").gameObject.AddComponent<Button_ReviewWindow>().PanelReview = panelReview;

		new GameObject("ESC").AddComponent<ESC>();

		// Loading comes before the first frame, so that frame runs on a loaded scene.
		Engine.Load();
		Engine.Frame();
	}

	/// <summary>
	/// Runs one typed command, then prints what the screen shows.
	/// </summary>
	public static void Command (string line) {
		// A blank line does nothing and prints no state.
		string[] words = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) {
			return;
		}
		string what = words[0];
		dfControl control = null;
		if (what == "click" || what == "down" || what == "move" || what == "up") {
			// An unknown or missing control name prints an error and no state.
			if (words.Length < 2 || !controls.TryGetValue(words[1], out control)) {
				Console.WriteLine("error: no control named " + (words.Length < 2 ? "" : words[1]));
				return;
			}
			if (words.Length > 2) {
				// The third word is the height in percent. Without it, the pointer keeps its last
				// position.
				Input.mousePosition = new Vector3(0, Number(words[2]) * Screen.height / 100f, 0);
			}
		}
		switch (what) {
		case "click":
			// A click raises down, up and click in that order, all within one frame.
			dfInputManager.Raise(control, "OnMouseDown");
			dfInputManager.Raise(control, "OnMouseUp");
			dfInputManager.Raise(control, "OnClick");
			Engine.Frame();
			break;
		case "down":
			dfInputManager.Raise(control, "OnMouseDown");
			Engine.Frame();
			break;
		case "move":
			dfInputManager.Raise(control, "OnMouseMove");
			Engine.Frame();
			break;
		case "up":
			dfInputManager.Raise(control, "OnMouseUp");
			dfInputManager.Raise(control, "OnClick");
			Engine.Frame();
			break;
		case "wait":
			// Seconds become frames at 60 a second, so "wait 0.5" runs 30 frames. "wait 0" runs
			// none but still prints the state.
			int frames = (int)Math.Round(Number(words[1]) * 60);
			for (int i = 0; i < frames && !Engine.quit; i++) {
				Engine.Frame();
			}
			break;
		case "key":
			// The key is held for exactly one frame, then released.
			KeyCode key = (KeyCode)Enum.Parse(typeof(KeyCode), words[1]);
			Input.SetKey(key, true);
			Engine.Frame();
			Input.SetKey(key, false);
			break;
		case "pause":
			Engine.Pause(true);
			break;
		case "resume":
			Engine.Pause(false);
			break;
		default:
			Console.WriteLine("error: unknown command " + what);
			// An unknown command prints no state.
			return;
		}
		Console.WriteLine(State());
	}

	/// <summary>
	/// What the screen shows, on one line.
	/// </summary>
	public static string State () {
		Color bg = Camera.main.backgroundColor;
		List<string> shown = new List<string>();
		foreach (string name in shownNames) {
			if (controls[name].IsVisible) {
				shown.Add(name);
			}
		}
		string lang = "";
		// If several are active, the last in jp, en, ch order wins. If none is active, lang stays
		// empty.
		foreach (string name in new string[] { "Info_jp", "Info_en", "Info_ch" }) {
			if (controls[name].gameObject.activeSelf) {
				lang = name;
			}
		}
		// Invariant formatting keeps '.' as the decimal mark when the tests switch culture. Colour
		// channels are scaled from 0-1 to 0-255 and rounded.
		return string.Format(CultureInfo.InvariantCulture, "t={0:0.00} tempo={1} weight={2:0.00} needle={3:0.0} light={4:0.0} bg={5},{6},{7} shown={8} info={9} review={10} lang={11}",
			Time.time, controls["Label_tempo"].GetComponent<dfLabel>().Text, GameObject.Find("Weight").transform.localPosition.y,
			GameObject.Find("Needle").transform.localRotation.eulerAngles.z, GameObject.Find("Directional light").transform.eulerAngles.y,
			Math.Round(bg.r * 255), Math.Round(bg.g * 255), Math.Round(bg.b * 255), string.Join(",", shown),
			Opacity("Panel_info"), Opacity("Panel_review"), lang);
	}

	static string Opacity (string name) {
		dfControl panel = controls[name];
		return panel.IsVisible ? panel.Opacity.ToString("0.00", CultureInfo.InvariantCulture) : "hidden";
	}

	static float Number (string text) {
		// Throws FormatException on text that is not a number.
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static T Control<T> (string name) where T : dfControl, new() {
		T control = new GameObject(name).AddComponent<T>();
		controls[name] = control;
		return control;
	}

	static GameObject ButtonEvents (string name, string buttonName, GameObject metronome, bool shown) {
		dfButton button = Control<dfButton>(name);
		button.IsVisible = shown;
		Button_Events events = button.gameObject.AddComponent<Button_Events>();
		events.buttonName = buttonName;
		events.Metronome = metronome;
		return button.gameObject;
	}

	/// <summary>
	/// A hidden panel at opacity 0 that fades itself in and out and picks the language widgets.
	/// </summary>
	static GameObject Panel (string name, List<GameObject> widgets) {
		// Both panels use Panel_InfoEvents, and PanelInfo points at the panel itself.
		dfPanel panel = Control<dfPanel>(name);
		panel.IsVisible = false;
		panel.Opacity = 0f;
		Panel_InfoEvents events = panel.gameObject.AddComponent<Panel_InfoEvents>();
		events.PanelInfo = panel.gameObject;
		events.TextLabel_TOEIC = widgets[0];
		events.TextLabel_TOEIC_JP = widgets[1];
		events.TextLabel_TOEIC_CH = widgets[2];
		events.ButtonReview = widgets[3];
		events.ButtonReview_JP = widgets[4];
		events.ButtonReview_CH = widgets[5];
		events.Info_jp = widgets[6];
		events.Info_en = widgets[7];
		events.Info_ch = widgets[8];
		events.Window_jp = widgets[9];
		events.Window_en = widgets[10];
		events.Window_ch = widgets[11];
		return panel.gameObject;
	}

	/// <summary>
	/// An inactive template that plays its placeholder clip when switched on.
	/// </summary>
	static GameObject Sound (string name) {
		GameObject template = new GameObject(name);
		// Deactivated before the source is added, so the placeholder clip sounds only when the
		// template is switched on.
		template.SetActive(false);
		AudioSource source = template.AddComponent<AudioSource>();
		source.playOnAwake = true;
		source.clip = new AudioClip(name);
		return template;
	}

	/// <summary>
	/// One palette of BPMColor, prefix "" or "_": R, G, B at 60, 90, 130, 160, 180 and 200.
	/// </summary>
	static void Palette (BPMColor color, string prefix, float[] rgb) {
		int[] tempos = { 60, 90, 130, 160, 180, 200 };
		for (int i = 0; i < tempos.Length; i++) {
			for (int c = 0; c < 3; c++) {
				// The field name is prefix, channel letter and tempo. With prefix "_", "_G90"
				// takes rgb[1*3+1] = rgb[4]. A name with no public field makes GetField return
				// null and SetValue throw.
				typeof(BPMColor).GetField(prefix + "RGB"[c] + tempos[i]).SetValue(color, rgb[i * 3 + c]);
			}
		}
	}
}
