/*
 * Handles a UI click: plays sound effect 2 for the button named "backbeat" and 0 for any other
 * button, then passes the button name to the metronome's Button handler.
 */
using UnityEngine;

public class Button_Events : MonoBehaviour {
	
	public string buttonName;       //押したボタン名
	public GameObject Metronome;            //メトロノームオブジェクト
	MetronomeController metronomeController;    //メトロノームのスクリプト

	void Start () {
		metronomeController = Metronome.GetComponent<MetronomeController> ();   //Metronomeのスクリプトを取得
	}

	public void OnClick(dfControl control,dfMouseEventArgs mouseEvent){      
		if (buttonName == "backbeat") {     //押したボタンがbackbeat(Button_Backbeat1)なら，2
			SoundManager.Instance.PlaySE (2);
		} else {        //それ以外は，0
			SoundManager.Instance.PlaySE (0);
		}
		metronomeController.SendMessage ("Button", buttonName);     //各ボタンの処理を行わせる
	}
}
