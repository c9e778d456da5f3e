using UnityEngine;

/// <summary>
/// Quits on Android when the Escape key, the back button, is held down.
/// </summary>
public class ESC : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		//戻るボタンが押されたらアプリケーションを終了する
		if (Application.platform == RuntimePlatform.Android) {
			if (Input.GetKey(KeyCode.Escape)) {						
				Application.Quit();
			}
		}
	}
}
