/*
 * Opens a store listing when the control is pressed, choosing it from the operating system string
 * and the device language. On Android, Japanese gets one listing and every other language another.
 * On iPhone, Japanese, Korean and other languages each get their own. Any other system opens
 * nothing.
 */
using UnityEngine;

public class Button_ToeicEvents : MonoBehaviour {

	void Start () {
	}

	public void OnMouseDown(dfControl control, dfMouseEventArgs mouseEvent) {

		if (SystemInfo.operatingSystem.Contains("Android")) {
			if(Application.systemLanguage == SystemLanguage.Japanese){
				Application.OpenURL("market://details?id=com.example.toeicstopwatch");
			}else{
				Application.OpenURL("market://details?id=com.example.toeicstopwatchEN");
			}
			Debug.Log ("Android");
		} else if (SystemInfo.operatingSystem.Contains("iPhone")) {
			if(Application.systemLanguage == SystemLanguage.Japanese){
				Application.OpenURL("https://itunes.apple.com/jp/app/toeicstopwatch/id000000001?l=ja&ls=1&mt=8");
			}else if(Application.systemLanguage == SystemLanguage.Korean){
				Application.OpenURL("https://itunes.apple.com/kr/app/toeicstopwatch-stopwatch-timer/id000000002?l=ja&ls=1&mt=8");
			}else{
				Application.OpenURL("https://itunes.apple.com/us/app/toeicstopwatch-stopwatch-timer/id000000002?l=ja&ls=1&mt=8");
			}
		}
	}
}
