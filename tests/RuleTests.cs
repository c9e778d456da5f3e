/*
 * Checks the limits and timing rules under the user jobs: tempo range edges, hold repeat speed,
 * tap reset and voice silence, saved-value checks, measures and tick interval per mode, colour
 * fades, panel click dropping and when the review prompt or ad may appear. Tempo is often set
 * straight through the controller's text setter instead of through clicks.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules under the jobs: limits, repeat rates, timing, colours, fades and the prompt.
/// </summary>
public class RuleTests : Session {

	[Fact]
	public void TempoButtonsStopAtTheEdges () {
		Controller.BPMController("199");
		// A step that would pass 200 is refused, so 199 plus 5 stays 199 while two single steps
		// stop at 200.
		Assert.Equal("199", State(Run("click Button_plus5"), "tempo"));
		Assert.Equal("200", State(Run("click Button_plus1", "click Button_plus1"), "tempo"));
		Controller.BPMController("61");
		Assert.Equal("61", State(Run("click Button_minus5"), "tempo"));
		Assert.Equal("60", State(Run("click Button_minus1", "click Button_minus1"), "tempo"));
	}

	[Fact]
	public void HoldingRepeatsFasterEachSecondAndStopsOnRelease () {
		Assert.Equal("121", State(Run("down Button_plus1"), "tempo"));
		// Holding repeats faster as time passes: 121 on press, 126 after one second, 135 after
		// two, 165 half a second later.
		Assert.Equal("126", State(Run("wait 1"), "tempo"));
		Assert.Equal("135", State(Run("wait 1"), "tempo"));
		Assert.Equal("165", State(Run("wait 0.5"), "tempo"));
		Assert.Equal("165", State(Run("up Button_plus1", "wait 1"), "tempo"));
		// Holding minus5 for three seconds runs down to the floor of 60 and stops there.
		Assert.Equal("60", State(Run("down Button_minus5", "wait 3"), "tempo"));
	}

	[Fact]
	public void TapsStartOverAfterTwoSecondsAndSilenceTheVoicesForOne () {
		Run("click Button_plus5", "click Button_tap", "wait 0.4833", "click Button_tap", "wait 0.4833", "click Button_tap", "wait 2.1");
		// After a gap over two seconds the taps start over, so a single tap leaves 125.
		Assert.Equal("125", State(Run("click Button_tap"), "tempo"));

		Run("click Button_count", "click Button_start", "wait 3");
		// A tap silences the voices: none start in the next 0.9 seconds, but they return within
		// the following 0.6.
		Assert.DoesNotContain(Played(Run("click Button_tap", "wait 0.9")), p => p.Contains(" SE"));
		Assert.Contains(Played(Run("wait 0.6")), p => p.Contains(" SE"));
	}

	[Fact]
	public void SavedTempoOutsideTheRangeStartsAt120 () {
		// A saved tempo outside 60 to 200 is replaced by 120 at start, for 201 and 59 alike.
		PlayerPrefs.SetInt("Save_BPM", 201);
		Program.Start();
		Assert.Equal("120", State(Run("wait 0"), "tempo"));
		PlayerPrefs.SetInt("Save_BPM", 59);
		Program.Start();
		Assert.Equal("120", State(Run("wait 0"), "tempo"));
	}

	/// <summary>
	/// In plain mode the interval is 60 divided by the tempo, for example 60 / 95 = 0.6316 s.
	/// </summary>
	[Theory]
	[InlineData("60", false, false, 8, 1f)]
	[InlineData("95", false, false, 12, 0.6316f)]
	[InlineData("150", false, false, 20, 0.4f)]
	[InlineData("180", false, false, 24, 0.3333f)]
	[InlineData("121", true, false, 16, 0.5f)]
	[InlineData("100", true, false, 8, 0.6f)]
	[InlineData("90", true, true, 4, 0.6667f)]
	[InlineData("89", true, true, 2, 0.6818f)]
	public void MeasuresPerLoopAndTickIntervalFollowTempoAndMode (string tempo, bool backbeat, bool threeFour, int measures, float interval) {
		Controller.BPMController(tempo);
		Run(backbeat ? "click Button_backbeat" : "wait 0", threeFour ? "click Button_beat" : "wait 0", "click Button_start", "wait 0.5");
		Assert.Equal(measures, Controller.Num);
		// The precision of 3 makes the comparison round both values to three decimals.
		Assert.Equal(interval, Controller.interval, 3);
	}

	[Fact]
	public void ColourBetweenAnchorsFadesToItsTargetAndStops () {
		PlayerPrefs.SetInt("Save_BPM", 160);
		Program.Start();
		Assert.Equal("230,120,40", State(Run("wait 0"), "bg"));
		// Ten beats up from 160 fades the colour to its new target within a second, and the fade
		// flag is cleared once reached.
		Assert.Equal("225,90,40", State(Run("click Button_plus5", "click Button_plus5", "wait 1"), "bg"));
		Assert.False(GameObject.Find("Main Camera").GetComponent<BPMColor>().colorChangeFlg);
	}

	[Fact]
	public void PanelClickDuringAFadeIsDropped () {
		// The back click arrives while the panel is still fading in, so it is dropped and the
		// panel ends fully shown.
		Assert.Equal("1.00", State(Run("click Button_info", "click Button_infoBack", "wait 0.3"), "info"));
	}

	[Fact]
	public void NoPromptBeforeTwoLoopsNorOnceReviewed () {
		// Thirty seconds is short of the two loops needed, so twenty stops never request an ad or
		// prompt.
		Run("click Button_start", "wait 30");
		string early = string.Concat(Enumerable.Range(0, 20).Select(i => Run("click Button_stop")));
		Assert.DoesNotContain("interstitial", early);
		Assert.Equal("hidden", State(early, "review"));

		// With the review flag already set, stops after two loops still ask nothing.
		PlayerPrefs.SetInt("ReviewFlg", 1);
		PlayTwoLoops();
		string reviewed = string.Concat(Enumerable.Range(0, 20).Select(i => Run("click Button_stop")));
		Assert.DoesNotContain("interstitial", reviewed);
		Assert.Equal("hidden", State(reviewed, "review"));
	}

	[Fact]
	public void StartIsIgnoredWhileAnAdIsPending () {
		dfControl start = GameObject.Find("Button_start").GetComponent<dfButton>();
		dfControl stop = GameObject.Find("Button_stop").GetComponent<dfButton>();
		string requested = "";
		// The stop is raised directly so its printed output can be searched for the ad request.
		for (int i = 0; i < 60 && !requested.Contains("interstitial"); i++) {
			PlayTwoLoops();
			requested = Printed(() => dfInputManager.Raise(stop, "OnClick"));
		}
		dfInputManager.Raise(start, "OnClick");
		Assert.False(Controller.ONFlg);
		// After a short wait the start is taken again and the shown list begins with the stop
		// button.
		Assert.StartsWith("Button_stop", State(Run("wait 0.1", "click Button_start"), "shown"));
	}

	[Fact]
	public void DragPressedInTheBottomPercentChangesNothing () {
		// A press in the bottom percent is ignored, so the later move leaves 120.
		Assert.Equal("120", State(Run("down DragZone 0.5", "move DragZone 30", "up DragZone"), "tempo"));
	}

	[Fact]
	public void TempoTextMustBeANumber () {
		Controller.BPMController("150");
		Assert.Equal("150", State(Run("wait 0"), "tempo"));
		Assert.Throws<FormatException>(() => Controller.BPMController("fast"));
	}
}
