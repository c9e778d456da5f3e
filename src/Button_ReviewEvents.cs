/*
 * Sets ReviewFlg to 1 in PlayerPrefs and saves it right away, then opens a store page chosen from
 * the OS string, checking Android before iPhone; other systems open nothing.
 */
using UnityEngine;

public class Button_ReviewEvents : MonoBehaviour{
	void Start () {
	
	}
	
	public void OnMouseDown (dfControl control,dfMouseEventArgs mouseEvent) {
		//下記レビューのflgを繁栄
		PlayerPrefs.SetInt("ReviewFlg", 1);
		PlayerPrefs.Save();
		
		/////AndroidReview
		if (SystemInfo.operatingSystem.Contains("Android"))
			Application.OpenURL("market://details?id=com.example.metronome");
		
		/////iOSReview
		else if (SystemInfo.operatingSystem.Contains("iPhone"))
			Application.OpenURL("https://itunes.apple.com/us/app/example-metronome/idAPP_ID?l=ja&ls=1&mt=8");
	}
}
