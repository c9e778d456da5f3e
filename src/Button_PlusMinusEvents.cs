/*
 * On press, plays sound effect 0 and sends the button name to the metronome's BPMController and
 * TouchDown handlers; on release, it sends TouchUp.
 */
using UnityEngine;

public class Button_PlusMinusEvents : MonoBehaviour {
	public string buttonName;    //押したボタン名
	public GameObject Metronome;            //メトロノームのオブジェクト
	MetronomeController metronomeController;    //メトロノームのスクリプト

	void Start () {
		metronomeController = Metronome.GetComponent<MetronomeController> ();	//メトロノームのスクリプトを取得
	}

	public void OnMouseDown(dfControl control,dfMouseEventArgs mouseEvent){
		SoundManager.Instance.PlaySE (0);       //決定音を鳴らす
		metronomeController.SendMessage ("BPMController", buttonName);      //BPMを変更
		// The same name is sent on press and on release, so the receiver can pair TouchDown with
		// TouchUp for one button.
		metronomeController.SendMessage ("TouchDown", buttonName);          
	}

	public void OnMouseUp(dfControl control,dfMouseEventArgs mouseEvent){      
		metronomeController.SendMessage ("TouchUp", buttonName);	
	}
}
