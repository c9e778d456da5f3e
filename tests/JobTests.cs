/*
 * Drives the metronome scene with typed commands and checks the state lines and started clips they
 * print, one user-level job per test. Each test starts from cleared prefs and a fresh start, so
 * settings carried between starts come only from the test's own actions before calling
 * Program.Start again. Culture and the platform variable are changed inside some tests and put
 * back when the test is disposed.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job of the jobs list, run through the start's scene.
/// </summary>
public class JobTests : Session {

	[Fact]
	public void StartRaisesTheNeedleThenTicksAndStopSavesAndQuietens () {
		// Counting is switched on first, so the start below plays the SE voice clips beside the
		// BGM and the stop can save the voice flag.
		Run("click Button_count");
		string rising = Run("click Button_start", "wait 0.25");
		Assert.Equal("45.0", State(rising, "needle"));
		// The click itself starts a button clip, so only non-button clips are compared: BGM and
		// the first voice begin together at 0.283.
		Assert.Equal(new[] { "0.283 BGM120", "0.283 SE1" }, Played(rising).Where(p => !p.Contains("Button")));
		string ticking = Run("wait 0.5");
		Assert.Equal("-45.0", State(ticking, "needle"));
		// Half a second later the needle has swung to the other side and the second voice follows,
		// 0.5 after the first (0.283 to 0.783).
		Assert.Equal(new[] { "0.783 SE2" }, Played(ticking));
		Assert.Equal(new[] { "1.283 SE3", "1.783 SE4" }, Played(Run("wait 1")));

		string stopped = Run("click Button_stop", "wait 1");
		Assert.Contains("stop BGM120", stopped);
		// Only the stop's button clip starts in the second after stopping, so no voice clip is
		// left running.
		Assert.Equal(new[] { "1.800 ButtonSE0" }, Played(stopped));
		Assert.Equal("Button_start,Button_backbeat,Beat_4,Count_On", State(stopped, "shown"));
		Assert.Equal("0.0", State(stopped, "needle"));
		// The count flag was turned on at the start of this test, so stopping stores 1 for it.
		Assert.Equal(1, PlayerPrefs.GetInt("Save_voiceFlg"));
	}

	[Fact]
	public void TempoButtonsMoveTheTempoAndTheWeightAndRestartTheTicks () {
		string plus = Run("click Button_plus1");
		Assert.Equal("121", State(plus, "tempo"));
		// One step up moves both the tempo and the weight; the step back down returns the weight
		// to 7.50.
		Assert.Equal("7.42", State(plus, "weight"));
		Assert.Contains("play ButtonSE0", plus);
		Assert.Equal("116", State(Run("click Button_minus5"), "tempo"));
		Assert.Equal("121", State(Run("click Button_plus5"), "tempo"));
		Assert.Equal("7.50", State(Run("click Button_minus1"), "weight"));

		Run("click Button_start", "wait 1");
		// Changing tempo while running restarts the BGM under the new tempo's clip name, here at
		// 1.333.
		Assert.Equal(new[] { "1.333 BGM121" }, Played(Run("click Button_plus1", "wait 0.5")).Where(p => p.Contains("BGM")));
	}

	[Fact]
	public void FourTapsHalfASecondApartGive120 () {
		Run("click Button_plus5");
		// After plus5 the tempo is 125; three taps leave it there and the fourth, at the same
		// spacing, sets 120.
		string taps = Run("click Button_tap", "wait 0.4833", "click Button_tap", "wait 0.4833", "click Button_tap");
		Assert.Equal("125", State(taps, "tempo"));
		Assert.Contains("play TapSE", taps);
		Assert.Equal("120", State(Run("wait 0.4833", "click Button_tap"), "tempo"));
	}

	[Fact]
	public void DraggingDownFromThePressPointAddsABeatPerThreePercent () {
		// Pressing at 60 and moving to 51 is 9 percent down, which adds 3 beats: 120 becomes 123.
		Assert.Equal("123", State(Run("down DragZone 60", "move DragZone 51", "up DragZone"), "tempo"));
	}

	[Fact]
	public void BackbeatSwingsTheLightAndPlaysTheOffBeatsAtHalfTempo () {
		string on = Run("click Button_backbeat", "wait 1");
		Assert.Contains("play ButtonSE2", on);
		// With backbeat on, both the light angle and the background colour take their backbeat
		// values.
		Assert.Equal("330.0", State(on, "light"));
		Assert.Equal("95,65,30", State(on, "bg"));
		Assert.Equal("Button_start,Button_backbeatON,Beat_4,Count_Off", State(on, "shown"));

		string ticks = Run("click Button_count", "click Button_start", "wait 2");
		// At 120 with backbeat on, the BGM clip is the 60 one and the voices played are SE6 and
		// SE8.
		Assert.Equal(new[] { "BGM60", "SE6", "SE8" }, Played(ticks).Select(p => p.Split(' ')[1]).Where(n => !n.StartsWith("Button")));

		Assert.Equal("32.2", State(Run("click Button_backbeatON", "wait 1"), "light"));
	}

	[Fact]
	public void ThreeFourMeterCountsThreeSteps () {
		string meter = Run("click Button_beat");
		Assert.Equal("Button_start,Button_backbeat,Beat_3,Count_Off", State(meter, "shown"));
		string ticks = Run("click Button_count", "click Button_start", "wait 2");
		// Two seconds at 120 reach the fourth tick, which wraps back to SE1 after three.
		Assert.Equal(new[] { "SE1", "SE2", "SE3", "SE1" }, Played(ticks).Select(p => p.Split(' ')[1]).Where(n => n.StartsWith("SE")));
	}

	[Fact]
	public void CountingVoicesSwitchOffLeavingTheBgm () {
		Assert.Contains("Count_On", State(Run("click Button_count"), "shown"));
		Assert.Contains(" SE1", string.Join(",", Played(Run("click Button_start", "wait 0.3"))));
		string off = Run("click Button_count", "wait 2");
		Assert.Contains("Count_Off", State(off, "shown"));
		// Once counting is off, no voice clip starts in two seconds, while the metronome keeps
		// running.
		Assert.DoesNotContain(Played(off), p => p.Contains(" SE"));
	}

	[Fact]
	public void SettingsComeBackAtTheNextStart () {
		string first = Run("wait 0");
		Assert.Equal("120", State(first, "tempo"));
		Assert.Equal("Button_start,Button_backbeat,Beat_4,Count_Off", State(first, "shown"));

		// Tempo 130, 3/4 and counting are all set before a stop, so the stop can store them for
		// the next start.
		Run("click Button_plus5", "click Button_plus5", "click Button_beat", "click Button_count", "click Button_start", "wait 0.5", "click Button_stop");
		Program.Start();
		string next = Run("wait 0");
		Assert.Equal("130", State(next, "tempo"));
		Assert.Equal("Button_start,Button_backbeat,Beat_3,Count_On", State(next, "shown"));

		// A pause instead of a stop also keeps the new tempo for the next start.
		Run("click Button_plus1", "click Button_start", "wait 0.5", "pause");
		Program.Start();
		Assert.Equal("131", State(Run("wait 0"), "tempo"));
	}

	[Fact]
	public void BackgroundStartsFromTheTempoAndFadesTwoStepsAFrame () {
		Assert.Equal("158,158,72", State(Run("wait 0"), "bg"));
		Assert.Equal("172,159,66", State(Run("click Button_plus5", "wait 0.1"), "bg"));
		Assert.Equal("179,159,66", State(Run("wait 1"), "bg"));
	}

	[Fact]
	public void InfoPanelStopsTheMetronomeAndFadesInTheSystemLanguage () {
		Run("click Button_start", "wait 1");
		string shown = Run("click Button_info", "wait 0.1");
		// A tenth of a second into the fade-in the panel is at 0.78 and the running metronome has
		// been stopped.
		Assert.Equal("0.78", State(shown, "info"));
		Assert.StartsWith("Button_start,", State(shown, "shown"));
		Assert.Equal("Info_en", State(shown, "lang"));
		Assert.Equal("1.00", State(Run("wait 0.1"), "info"));
		Assert.Equal("hidden", State(Run("click Button_infoBack", "wait 0.2"), "info"));
		// A flag that says visible over a hidden panel must not leave later clicks dropped.
		GameObject.Find("Panel_info").GetComponent<Panel_InfoEvents>().isVisible = true;
		Assert.Equal("1.00", State(Run("click Button_infoBack", "click Button_info", "wait 0.3"), "info"));

		// The info language follows the UI culture read at start: Japanese and Chinese cultures
		// each pick their own panel.
		CultureInfo.CurrentUICulture = new CultureInfo("ja-JP");
		Program.Start();
		Assert.Equal("Info_jp", State(Run("wait 0"), "lang"));
		CultureInfo.CurrentUICulture = new CultureInfo("zh-CN");
		Program.Start();
		Assert.Equal("Info_ch", State(Run("wait 0"), "lang"));
	}

	[Fact]
	public void AfterTwoLoopsAStopMayAskForAReview () {
		// A stop after two loops only may prompt, so up to 60 rounds are played until the review
		// panel shows.
		for (int i = 0; i < 60 && Controller.PanelReview.GetComponent<dfPanel>().IsVisible == false; i++) {
			PlayTwoLoops();
			Run("click Button_stop");
		}
		Assert.Equal("1.00", State(Run("wait 0.3"), "review"));
		Assert.Contains("open market://details?id=com.example.metronome", Run("click ButtonReview"));
		// Opening the store from the prompt stores the review flag, which keeps later stops from
		// prompting again.
		Assert.Equal(1, PlayerPrefs.GetInt("ReviewFlg"));
		Assert.Equal("hidden", State(Run("click Button_ReviewWindow", "wait 0.3"), "review"));
	}

	[Fact]
	public void CompanionAppOpensTheStoreForTheSystem () {
		// The store link opened depends on the platform and the UI culture read at the next start.
		Assert.Contains("open market://details?id=com.example.toeicstopwatchEN", Run("click TextLabel_TOEIC"));

		Environment.SetEnvironmentVariable("UNITY_PLATFORM", "IPhonePlayer");
		CultureInfo.CurrentUICulture = new CultureInfo("ja-JP");
		Program.Start();
		Assert.Contains("open https://itunes.apple.com/jp/app/toeicstopwatch/id000000001", Run("click TextLabel_TOEIC_JP"));
	}

	[Fact]
	public void HoldingEscapeQuitsOnAndroidOnly () {
		// With the platform set to iPhone the key does nothing; clearing the variable makes the
		// same key quit.
		Environment.SetEnvironmentVariable("UNITY_PLATFORM", "IPhonePlayer");
		Run("key Escape");
		Assert.False(Engine.quit);
		Environment.SetEnvironmentVariable("UNITY_PLATFORM", null);
		Assert.Contains("quit", Run("key Escape"));
		Assert.True(Engine.quit);
	}
}
