/*
 * Holds the metronome's tempo, meter, sound, settings, ad and UI state. UI handlers call Button,
 * BPMController, TouchDown/TouchUp and DragBPM, and each BPM change goes through Display, which
 * updates the label, the weight and the camera. Pressing start only sets ONFlg: Needle swings to
 * its start angle and then calls StartMetronome, which runs Definition and starts the DoTick
 * coroutine. DoTick advances one step per interval, restarts the background track every Num
 * measures, toggles the voice instances and re-runs Definition when tempo or meter changed. Update
 * handles held buttons, the tap timeout, the light swing and the ad wait.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MetronomeController : MonoBehaviour {

	public GameObject SE0;
	public GameObject SE1;
	public GameObject SE2;
	public GameObject SE3;
	public GameObject SE4;
	public GameObject SE5;
	public GameObject SE6;
	public GameObject SE7;
	public GameObject SE8;

	/// <summary>
	/// Inactive clones of SE0 to SE8 in that order, so SEs[i] comes from SEi. SEinit assumes nine
	/// entries, and DoTick toggles indexes 1 to 4 and 6 to 8.
	/// </summary>
	List<GameObject> SEs;

	public GameObject Button_start;
	private dfButton button_start;
	public GameObject Button_stop;
	private dfButton button_stop;
	public GameObject Button_backbeat;
	private dfButton button_backbeat;
	public GameObject Button_backbeatON;
	private dfButton	button_backbeatON;
	public GameObject Count_On;
	private dfSprite		count_On;
	public GameObject Count_Off;
	private dfSprite		count_Off;
	public GameObject Beat_3;
	private dfSprite		beat_3;
	public GameObject Beat_4;
	private dfSprite		beat_4;

	public GameObject weight;
	public float wightVal;

	public int CurrentMeasure = 1;
	public int Base;
	/// <summary>
	/// Beats per measure, 3 or 4, set by Beat; DoTick wraps CurrentStep back to 1 once it passes
	/// this.
	/// </summary>
	public int Step;
	public int BPM;
	/// <summary>
	/// Measures per background-track loop, chosen by Definition from the tempo band; DoTick
	/// restarts the track whenever CurrentMeasure equals Num * BGMLoop + 1.
	/// </summary>
	public int Num = 4;
	/// <summary>
	/// Tempo captured by the last Definition. DoTick compares it with BPM to detect changes, and
	/// Needle uses it for swing and return speed.
	/// </summary>
	public int needleBPM;
	public int currentBPM;
	public int beat3BPM;
	public int tmpBPM;
	public int CurrentStep;
	public int BGMLoop;
	public float interval; 
	public float nextTime;
	public GameObject LabelTempo;
	private dfLabel tempo_label;
	public bool ONFlg;
	public bool LR;
	public bool backbeatFlg;
	/// <summary>
	/// Meter flags captured by the last Definition, compared in DoTick the same way as needleBPM.
	/// </summary>
	private bool currentBackbeatFlg;
	private bool currentbeatFlg;

	/// <summary>
	/// While a tempo button is held, its upFlg is true, count_ accumulates the held seconds and
	/// currentCount_ records the held time of the last repeat step; TouchUp zeroes all three.
	/// </summary>
	public bool upFlg_plus1;
	public bool upFlg_minus1;
	public bool upFlg_plus5;
	public bool upFlg_minus5;
	public float count_plus1;
	public float count_minus1;
	public float count_plus5;
	public float count_minus5;
	public float currentCount_plus1;
	public float currentCount_minus1;
	public float currentCount_plus5;
	public float currentCount_minus5;
	
	/// <summary>
	/// Time.time of the last four taps, used as a ring filled by TapController; 0 marks an empty
	/// slot, and tapNum is the next slot, 1 to 4.
	/// </summary>
	public float tap1;
	public float tap2;
	public float tap3;
	public float tap4;
	public int tapNum =1;
	/// <summary>
	/// checkTapFlg starts Update's timeout after a tap or drag; checkVoiceTapFlg mutes voice counts
	/// in DoTick until one second of that timeout has passed.
	/// </summary>
	public bool checkTapFlg;
	public float checkTapTime;
	public bool checkTapTimeFlg;
	public bool checkVoiceTapFlg;
	
	public GameObject Metronome;
	private Needle needle;

	/// <summary>
	/// Makes DoTick advance nextTime and voice a step only once per wait.
	/// </summary>
	private bool nextTimeFlg;

	public bool voiceFlg;
	public bool beatFlg;

	public bool lightFlg;
	private Camera mainCamera;
	private Light directionalLight;

	public bool initColor;

	public GameObject PanelReview;
	private dfPanel panelReview;
	/// <summary>
	/// Set by DoTick once the background track has looped; Ad acts only while it is true.
	/// </summary>
	public bool sec30Flg;
	/// <summary>
	/// While true, start is ignored; Update clears it when an interstitial is ready or 10 seconds
	/// have passed.
	/// </summary>
	private bool AdMobFlg;
	private float Adcount;

	void Awake(){
		if (!PlayerPrefs.HasKey ("ReviewFlg")) {
			PlayerPrefs.SetInt ("ReviewFlg", 0);
		}
		Application.targetFrameRate = 60;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	/// <summary>
	/// Pausing while running stops the metronome, which also saves the current settings.
	/// </summary>
	void OnApplicationPause(bool pause){
		if(pause){
			if(ONFlg){
				StopMetronome();
			}
		}else{

		}
	}

	void Start () {
		//Admob
		GoogleMobileAd.addEventListener ("on_interstitial_ad_loaded", OnInterstisialsLoaded);
		GoogleMobileAd.addEventListener ("on_interstitial_ad_opened", OnInterstisialsOpen);
		GoogleMobileAd.OnInterstitialLoaded += OnInterstitialLoaded;
		//音生成
		SEs = new List<GameObject>();

		// Each clone is deactivated before use, so DoTick's first activation of it is a change of
		// state.
		GameObject S0 = (GameObject)Instantiate(SE0);
		GameObject S1 = (GameObject)Instantiate(SE1);
		GameObject S2 = (GameObject)Instantiate(SE2);
		GameObject S3 = (GameObject)Instantiate(SE3);
		GameObject S4 = (GameObject)Instantiate(SE4);
		GameObject S5 = (GameObject)Instantiate(SE5);
		GameObject S6 = (GameObject)Instantiate(SE6);
		GameObject S7 = (GameObject)Instantiate(SE7);
		GameObject S8 = (GameObject)Instantiate(SE8);

		S0.SetActive (false);
		S1.SetActive (false);
		S2.SetActive (false);
		S3.SetActive (false);
		S4.SetActive (false);
		S5.SetActive (false);
		S6.SetActive (false);
		S7.SetActive (false);
		S8.SetActive (false);

		SEs.Add (S0);
		SEs.Add (S1);
		SEs.Add (S2);
		SEs.Add (S3);
		SEs.Add (S4);
		SEs.Add (S5);
		SEs.Add (S6);
		SEs.Add (S7);
		SEs.Add (S8);


		//ボタン
		button_start = Button_start.GetComponent<dfButton> ();
		button_stop = Button_stop.GetComponent<dfButton> ();
		button_backbeat = Button_backbeat.GetComponent<dfButton> ();
		button_backbeatON = Button_backbeatON.GetComponent<dfButton> ();

		//Voice checkBox
		count_On = Count_On.GetComponent<dfSprite> ();
		count_Off = Count_Off.GetComponent<dfSprite> ();

		//拍子
		beat_3 = Beat_3.GetComponent<dfSprite> ();
		beat_4 = Beat_4.GetComponent<dfSprite> ();

		tempo_label = LabelTempo.GetComponent<dfLabel> ();

		needle = Metronome.GetComponent<Needle> ();

		panelReview = PanelReview.GetComponent<dfPanel> ();

		mainCamera = GameObject.Find ("Main Camera").GetComponent<Camera> ();
		directionalLight = GameObject.Find ("Directional light").GetComponent<Light> ();

		weight = GameObject.Find ("Weight");

		//BPM、拍子、カウントの設定保存
		if (!PlayerPrefs.HasKey ("Save_BPM")) {
			BPM = 120;
		} else {
			BPM = PlayerPrefs.GetInt ("Save_BPM");
			if (BPM > 200) {
				BPM = 120;
			} else if (BPM < 60) {
				BPM = 120;
			}
		}
		// The stored flag is loaded inverted because Beat toggles it. A saved 1 loads as false,
		// and Beat turns it back to true with Step 3; with no key, Beat leaves beatFlg false and
		// Step 4.
		if (!PlayerPrefs.HasKey("Save_beatFlg")) {
			beatFlg = true;
		} else {
			int tmp = PlayerPrefs.GetInt("Save_beatFlg");
			if(tmp == 1){
				beatFlg = false;
			}else{
				beatFlg = true;
			}
		}
		Beat ();
		
		// Loaded inverted for the same reason, because Count toggles voiceFlg and sets the
		// matching checkbox sprites.
		if (!PlayerPrefs.HasKey("Save_voiceFlg")) {
			voiceFlg = true;
		} else {
			int tmp = PlayerPrefs.GetInt("Save_voiceFlg");
			if(tmp == 1){
				voiceFlg = false;
			}else{
				voiceFlg = true;
			}
		}
		Count ();

		mainCamera.SendMessage("InitColor");

		Init ();
		initColor = true;
	}

	void Init(){
		Display ();
	}
	

	void Display(){
		tempo_label.Text = BPM.ToString("0");

		// The weight height falls linearly with tempo: BPM 60 gives 12, 120 gives 7.5 and 200
		// gives 1.5.
		wightVal = -0.075f * BPM + 16.5f;
		weight.transform.localPosition = new Vector3(0,wightVal,-1.11f);
		mainCamera.SendMessage("ColorChange");

	}
	
	public void Button(string buttonName){
		switch (buttonName){
		//スタートボタン
		case "start":
			// Start is ignored while an interstitial is pending. The tick loop is not started
			// here: Needle sees ONFlg, swings to 45 degrees and then calls StartMetronome.
			if(!AdMobFlg){
				ONFlg = true;
				button_start.IsVisible = false;
				button_stop.IsVisible = true;
				sec30Flg = false;
			}
			break;
		//ストップボタン
		case "stop":
			// Stopping saves the settings first, then may show a review prompt or an ad.
			StopMetronome ();
			Ad();
			break;
			
		case "backbeat":
			if(!backbeatFlg){
				backbeatFlg = true;
				button_backbeat.IsVisible = false;
				button_backbeatON.IsVisible = true;
			}else{
				backbeatFlg = false;
				button_backbeat.IsVisible = true;
				button_backbeatON.IsVisible = false;
			}
			// Makes Update swing the directional light toward the bound that matches the new
			// backbeat state.
			lightFlg = true;
			Display ();
			break;
			
		case "beat":
				Beat ();
			break;
			
		case "count":
			Count ();
			break;

		case "tap":
			TapController();

			break;
		
		default:
			Debug.Log("error");
			break;
		}
	}

	public void Ad(){
		if (sec30Flg) {
			// The integer overload excludes the upper bound, so rand is 1 to 4. A 1 opens the
			// review panel, 2 or 3 starts an interstitial and 4 does nothing; both actions also
			// need ReviewFlg to be 0.
			int rand = Random.Range(1,5);
			if(rand == 1){
				if(PlayerPrefs.GetInt ("ReviewFlg") == 0){
					panelReview.SendMessage("ClickInfo");
					sec30Flg = false;
				}
			}else if(rand == 2 || rand == 3){
				if(PlayerPrefs.GetInt ("ReviewFlg") == 0){
					AdMobFlg = true;
					Adcount = 0f;
					GoogleMobileAd.StartInterstitialAd();
					sec30Flg = false;
				}
			}
		}
	}
	

	/// <summary>
	/// Toggles between triple meter (beatFlg true, Step 3) and quadruple meter (beatFlg false, Step
	/// 4) and shows the matching sprite.
	/// </summary>
	public void Beat(){
		if (!beatFlg) {
			beatFlg = true;
			Step = 3;
			beat_3.IsVisible = true;
			beat_4.IsVisible = false;
		} else {
			beatFlg = false;
			Step = 4;
			beat_3.IsVisible = false;
			beat_4.IsVisible = true;
		}

	}
	

	public void Count(){

		if (!voiceFlg) {
			voiceFlg = true;
			count_On.IsVisible = true;
			count_Off.IsVisible = false;
		} else {
			voiceFlg = false;
			count_On.IsVisible = false;
			count_Off.IsVisible = true;
		}
	}

	
	public void TapController(){
		checkTapFlg = true;
		// Clearing this makes Update restart its 1 and 2 second timers from this tap, so steady
		// tapping keeps the slots filled.
		checkTapTimeFlg = false;

		switch (tapNum){
		case 1:
			tap1 = Time.time;
			tapNum++;
			break;
		case 2:
			tap2 = Time.time;
			tapNum++;
			break;
		case 3:
			tap3 = Time.time;
			tapNum++;
			break;
		case 4:
			tap4 = Time.time;
			tapNum = 1;
			break;
		default:
			Debug.Log("error");
			break;
		}
		
		// A BPM is taken only once all four slots hold a time. It uses the two oldest taps,
		// negated because the older one is subtracted first. Taps 0.5 s apart give 60/(-0.5)*-1 =
		// 120.
		if(tap1 != 0 && tap2 != 0 && tap3 != 0 && tap4 != 0){
			switch (tapNum){
			case 1:
				BPM = Mathf.FloorToInt(60/(tap1 - tap2))*-1;
				break;
			case 2:
				BPM = Mathf.FloorToInt(60/(tap2 - tap3))*-1;
				break;
			case 3:
				BPM = Mathf.FloorToInt(60/(tap3 - tap4))*-1;
				break;
			case 4:
				BPM = Mathf.FloorToInt(60/(tap4 - tap1))*-1;
				break;
			default:
				Debug.Log("error");
				break;
			}
		}

		// Tapped tempos are clamped: taps 0.2 s apart give 300, which is stored as 200.
		BPMLimit ();
		Display();
	}

	/// <summary>
	/// Receives the drag offset from DragZoneEvents through SendMessage, and mutes voice counts and
	/// starts the tap timeout as a tap does.
	/// </summary>
	public void DragBPM(int dragBPM){
		BPM += dragBPM;

		BPMLimit ();
		checkTapFlg = true;
		checkVoiceTapFlg = true;
		Display ();
	}

	public void BPMLimit(){
		if (BPM < 60) {
			BPM = 60;
		} else if(200 < BPM) {
			BPM = 200;
		}
	}
	


	/// <summary>
	/// The guards keep button steps inside 60 to 200: at 196, +5 is ignored, while 195 becomes 200.
	/// Any other name is parsed and assigned as the new BPM.
	/// </summary>
	public void BPMController (string buttonName){
		switch (buttonName){
		case "+1":
			if (BPM < 200) {
				BPM ++;
			}
			break;
			
		case "-1":
			if (BPM > 60) {
				BPM --;
			}
			break;
			
		case "+5":
			if (BPM < 196) {
				BPM += 5;
			}
			break;
			
		case "-5":
			if (BPM > 64) {
				BPM -= 5;
			}
			break;
			
		default:
			BPM = int.Parse(buttonName);
			break;
		}
			
		Display ();
	}
	
	/// <summary>
	/// Only marks the button as held; Update performs the repeated steps until TouchUp.
	/// </summary>
	public void TouchDown (string buttonName){
		switch(buttonName){
		case "+1":
			upFlg_plus1 = true;
			break;
			
		case "-1":
			upFlg_minus1 = true;
			break;
			
		case "+5":
			upFlg_plus5 = true;
			break;
			
		case "-5":
			upFlg_minus5 = true;
			break;
			
		default:
			break;
		}
	}
	
	public void TouchUp (string buttonName){
		switch(buttonName){
		case "+1":
			upFlg_plus1 = false;
			count_plus1 = 0f;
			currentCount_plus1 = 0;
			break;
			
		case "-1":
			upFlg_minus1 = false;
			count_minus1 = 0f;
			currentCount_minus1 = 0;
			break;
			
		case "+5":
			upFlg_plus5 = false;
			count_plus5 = 0f;
			currentCount_plus5 = 0;
			break;
			
		case "-5":
			upFlg_minus5 = false;
			count_minus5 = 0f;
			currentCount_minus5 = 0;
			break;
			
		default:
			break;
		}
	}



	/// <summary>
	/// Stopping the named coroutine first keeps a single DoTick running if this is called again.
	/// </summary>
	public void StartMetronome(){
		StopCoroutine("DoTick");
		Definition ();		
		StartCoroutine("DoTick");
	}

	public void SEinit(){
		for (int i = 0; i < 9; i++) {
			SEs[i].SetActive(false);		
		}
	}

	/// <summary>
	/// Recomputes loop length, step interval and counters from the current tempo and meter. It is
	/// called on start and from DoTick whenever tempo or meter changed.
	/// </summary>
	public void Definition(){
		SEinit ();
		
		// Without backbeat, BPM 120 falls in the 120 to 149 band, so Num is 16 and the track
		// restarts at measures 1, 17, 33 and so on.
		if(!backbeatFlg){
			if(180 <= BPM){
				Num = 24;
			}else if(150 <= BPM && BPM < 180){
				Num = 20;
			}else if(120 <= BPM && BPM < 150){
				Num = 16;
			}else if(90 <= BPM && BPM < 120){
				Num = 12;
			}else if(60 <= BPM && BPM < 90){
				Num = 8;
			}else if(30 <= BPM && BPM < 60){
				Num = 4;
			}else if(20 <= BPM && BPM < 30){
				Num = 2;
			}
		}else if(backbeatFlg && !beatFlg){
			if(180 <= BPM){
				Num = 24;
			}else if(120 <= BPM && BPM < 180){
				Num = 16;
			}else if(60 <= BPM && BPM < 120){
				Num = 8;
			}else if(BPM < 60){
				Num = 4;
			}
		}else if(backbeatFlg && beatFlg){
			if(90 <= BPM){
				Num = 4;
			}else if(BPM < 90){
				Num = 2;
			}
		}
		
		// With BGMLoop at 0 and CurrentMeasure at 1, DoTick's restart test matches at once, so the
		// track starts on the first steps.
		CurrentStep = 1;
		CurrentMeasure = 1;
		BGMLoop = 0;

		// The step interval is one beat, 60 / BPM seconds, divided by Base / 4: BPM 120 with Base
		// 4 gives 0.5 s.
		float tmp = (float)Base / 4;
		if(!backbeatFlg){
			float t = 60.0f / BPM;
			interval = t / tmp;
		}else{
			// Integer halving drops odd tempos by one: BPM 121 gives tmpBPM 60 and a beat of 0.5
			// s.
			tmpBPM = BPM / 2;
			float t = 60.0f / (tmpBPM * 2);
			interval = t / tmp;
		}
		// nextTime is an absolute schedule: DoTick adds interval before each wait, so the first
		// wait lasts one interval.
		nextTime = Time.time;
		needleBPM = BPM;
		currentBackbeatFlg = backbeatFlg;
		currentbeatFlg = beatFlg;
	}

	/// <summary>
	/// Saves the settings, then clears ONFlg; DoTick exits after its current wait, and Needle
	/// starts returning to 0.
	/// </summary>
	public void StopMetronome(){
		PlayerPrefs.SetInt ("Save_BPM", BPM);
		PlayerPrefs.SetInt ("Save_beatFlg", beatFlg ? 1 : 0);
		PlayerPrefs.SetInt ("Save_voiceFlg", voiceFlg ? 1 : 0);
		PlayerPrefs.Save ();
		ONFlg = false;
		CurrentStep = 1;
		button_start.IsVisible = true;
		button_stop.IsVisible = false;
		SoundManager.Instance.StopBGM();
		SoundManager.Instance.StopVoice();
	}

	//不要
	IEnumerator Release(GameObject SE_Num){
		yield return new WaitForSeconds(0.3f);
	}

	/// <summary>
	/// Each iteration is one step: handle the background track, voice the step, set the needle
	/// direction, wait until nextTime, then advance the step and measure.
	/// </summary>
	IEnumerator DoTick(){
		while(ONFlg){
			
			//BGM
			if(CurrentMeasure == (Num * BGMLoop) + 1 && !backbeatFlg){
				SoundManager.Instance.StopBGM();
				SoundManager.Instance.PlayBGM(BPM - 20);
				BGMLoop++;
			}else if(CurrentMeasure == (Num * BGMLoop) + 1 && backbeatFlg && !beatFlg){
				if(CurrentStep == 1){
					SoundManager.Instance.StopBGM();
				}else if(CurrentStep == 2){
					SoundManager.Instance.PlayBGM(BPM/2 - 20);
					BGMLoop++;
					Debug.Log("BackBeat LOOP" + BPM/2 +"");
				}
			}else if(CurrentMeasure == (Num * BGMLoop) + 1 && backbeatFlg && beatFlg){
				if(CurrentStep == 2){
					SoundManager.Instance.StopBGM();
					Debug.Log("StopBGM");
				}else if(CurrentStep == 3){
					SoundManager.Instance.PlayBGM(BPM/3 - 20);
					beat3BPM = (BPM/3)*2;
					BGMLoop++;
					Debug.Log("BackBeat LOOP" + BPM/3 +"");
				}
			}
			
			//音を出す
			if(!nextTimeFlg){
				// Adding to the previous target rather than to Time.time keeps a late frame from
				// pushing later steps back.
				nextTime += interval;
				nextTimeFlg = true;
				//ボタンによる音声タップでは音をならさない
				if(voiceFlg && !checkVoiceTapFlg && !upFlg_plus1 && !upFlg_minus1 && !upFlg_plus5 && !upFlg_minus5){
					// Each case turns on this step's instance and turns off the previous step's,
					// so step 1 turns off the last step's instance.
					if(!beatFlg){
						if(!backbeatFlg){
							switch(CurrentStep){
							case 1:
								SEs[4].SetActive(false);
								SEs[1].SetActive(true);
								break;
								
							case 2:
								SEs[1].SetActive(false);
								SEs[2].SetActive(true);
								break;
								
							case 3:
								SEs[2].SetActive(false);
								SEs[3].SetActive(true);
								break;
								
							case 4:
								SEs[3].SetActive(false);
								SEs[4].SetActive(true);
								break;
								
							default:
								Debug.Log("none");
								break;
							}
						}else if(backbeatFlg){
							switch(CurrentStep){
							case 1:
								SEs[8].SetActive(false);
								break;
								
							case 2:
								SEs[6].SetActive(true);
								break;
								
							case 3:
								SEs[6].SetActive(false);
								break;
								
							case 4:
								SEs[8].SetActive(true);
								break;
							}
						}
					}else if(beatFlg){
						if(!backbeatFlg){
							switch(CurrentStep){
							case 1:
								SEs[3].SetActive(false);
								SEs[1].SetActive(true);
								break;
								
							case 2:
								SEs[1].SetActive(false);
								SEs[2].SetActive(true);
								break;
								
							case 3:
								SEs[2].SetActive(false);
								SEs[3].SetActive(true);
								break;
								
							default:
								Debug.Log("none");
								break;
							}
						}else if(backbeatFlg){
							switch(CurrentStep){
							case 1:
								SEs[7].SetActive(false);
								break;
								
							case 2:
								break;
								
							case 3:
								SEs[7].SetActive(true);
								break;
							}
						}
					}
				}
				
				// LR sets Needle's swing for this step: at or below 0 degrees it swings toward 45,
				// and above 0 it swings toward -45.
				if(needle.degree <= 0){
					LR = true;
				}else if(needle.degree > 0){
					LR = false;
				}
			}

			yield return new WaitForSeconds(nextTime - Time.time );
			CurrentStep++;
			nextTimeFlg = false;

			// A change re-runs Definition, which resets CurrentStep to 1 after this increment and
			// BGMLoop to 0, so the measure and the track restart.
			if(BPM != needleBPM || currentBackbeatFlg != backbeatFlg || currentbeatFlg != beatFlg){
				Definition();
			}

			if(CurrentStep > Step){
				CurrentStep = 1;
				CurrentMeasure++;
			}


			//広告タイマーカウント
			if(!sec30Flg && BGMLoop > 1){
				sec30Flg = true;
			}
		}
	}

	private bool IsInterstisialsAdReady = false;

	private void OnInterstisialsLoaded()
	{
		IsInterstisialsAdReady = true;
	}

	private void OnInterstisialsOpen()
	{
		IsInterstisialsAdReady = false;
	}

	private void OnInterstitialLoaded() {
		Debug.Log("OnInterstitialLoaded catched with C# Actions usage");
	}

	void Update () {
		// Clears the pending-ad block when the interstitial reports loaded or after 10 seconds,
		// whichever comes first.
		if (AdMobFlg) {
			if (IsInterstisialsAdReady) {
				AdMobFlg = false;
			}
			Adcount += 1f * Time.deltaTime;
			if(Adcount > 10f){
				AdMobFlg = false;
			}
		}
		// Swings the light until its y angle crosses the bound for the current backbeat state,
		// then snaps it there and stops.
		if (lightFlg) {
			if (backbeatFlg) {
				directionalLight.transform.Rotate(0,-100f*Time.deltaTime,0);
				if(directionalLight.transform.eulerAngles.y > 306f){
					directionalLight.transform.eulerAngles = new Vector3(351.7683f, 330, 5.881485f);
					lightFlg = false;
				}
			} else {
				directionalLight.transform.Rotate(0,100f*Time.deltaTime,0);
				if(directionalLight.transform.eulerAngles.y < 32.24734){
					directionalLight.transform.eulerAngles = new Vector3(351.7683f, 32.24734f, 5.881485f);
					lightFlg = false;
				}
			}
		}

		//BPM自動送りチェック
		if(checkTapFlg){
			
			//テンポボタンを押した時点の時刻保持
			if(!checkTapTimeFlg){
				// Runs on the first frame after a tap or drag; TapController re-arms it on every
				// tap.
				checkTapTime = Time.time;
				checkTapTimeFlg = true;
				checkVoiceTapFlg = true;
			}
			
			//一定時間に操作がなければ自動送りのチェック終了
			if(checkTapTime +1f <= Time.time){
				// Voice counts resume one second after the last tap.
				checkVoiceTapFlg = false;
			}
			
			//一定時間たてば新しく計測開始する
			if(checkTapTime +2f <= Time.time){
				// Two seconds without a tap empties the slots, so the next tap starts a new
				// measurement.
				checkTapTime = 0f;
				tap1 = 0f;
				tap2 = 0f;
				tap3 = 0f;
				tap4 = 0f;
				checkTapFlg = false;
				checkTapTimeFlg= false;
				
			}
		}
		
		
		//ボタンを押し続けることでBPMをどんどん増やす、減らす
		//長押しを感知
		if(upFlg_plus1){
			// For the first second of holding, the tempo steps every 0.2 s; from 1 to 2 s it steps
			// every 0.1 s; after 2 s it steps every frame, about 60 per second at the target frame
			// rate.
			if(BPM <200){
				count_plus1 += 1f * Time.deltaTime;
				if(count_plus1 > 2f){
					BPM ++;
				}else if(count_plus1 <= 1f){
					if(count_plus1 > currentCount_plus1 + 0.2){
						BPM ++;
						currentCount_plus1 = count_plus1;
					}
				}else{
					if(count_plus1 > currentCount_plus1 + 0.1){
						BPM ++;
						currentCount_plus1 = count_plus1;
					}
				}
				Display();
			}
		}
		
		if(upFlg_minus1){
			if(BPM >60){
				count_minus1 += 1f * Time.deltaTime;
				if(count_minus1 > 2f){
					BPM --;
				}else if(count_minus1 <= 1f){
					if(count_minus1 > currentCount_minus1 + 0.2){
						BPM --;
						currentCount_minus1 = count_minus1;
					}
				}else{
					if(count_minus1 > currentCount_minus1 + 0.1){
						BPM --;
						currentCount_minus1 = count_minus1;
					}
				}
				Display();
			}
		}
		
		if(upFlg_plus5){
			// Stepping stops once BPM reaches 196, so the largest result is 195 + 5 = 200. The -5
			// bound of 64 likewise keeps the result at 60 or above.
			if(BPM < 196){
				count_plus5 += 1f * Time.deltaTime;
				if(count_plus5 > 2f){
					BPM += 5;
				}else if(count_plus5 <= 1f){
					if(count_plus5 > currentCount_plus5 + 0.2){
						BPM += 5;
						currentCount_plus5 = count_plus5;
					}
				}else{
					if(count_plus5 > currentCount_plus5 + 0.1){
						BPM += 5;
						currentCount_plus5 = count_plus5;
					}
				}
				Display();
			}
		}
		
		if(upFlg_minus5){
			if(BPM > 64){
				count_minus5 += 1f * Time.deltaTime;
				if(count_minus5 > 2f){
					BPM -= 5;
				}else if(count_minus5 <= 1f){
					if(count_minus5 > currentCount_minus5 + 0.2){
						BPM -= 5;
						currentCount_minus5 = count_minus5;
					}
				}else{
					if(count_minus5 > currentCount_minus5 + 0.1){
						BPM -= 5;
						currentCount_minus5 = count_minus5;
					}
				}
				Display();
			}
		}
	}
}
