/*
 * Keeps one inactive copy of TapSE, switches it on while the button is held and off on release,
 * and on each press passes the button name to the metronome's Button handler.
 */
using UnityEngine;
using System.Collections.Generic;



public class Button_TapEvents : MonoBehaviour {
	public GameObject TapSE;
	
	List<GameObject>SE_tap;
	
	public string buttonName;    //押したボタン名
	public GameObject Metronome;            //メトロノームオブジェクト
	MetronomeController metronomeController;    //メトロノームのスクリプト


	void Start () {
		// The list only ever holds one copy, and both mouse handlers use index 0, so Start has to
		// run before the first press.
		SE_tap = new List<GameObject>();
		
		GameObject se_tap = (GameObject)Instantiate(TapSE);
		se_tap.SetActive(false);
		SE_tap.Add(se_tap);
		
		metronomeController = Metronome.GetComponent<MetronomeController> ();   //Metronomeのスクリプトを取得
	}
	
	public void OnMouseDown(dfControl control,dfMouseEventArgs mouseEvent){
		// OnMouseUp switches the copy off again, so the next press activates it afresh.
		SE_tap[0].SetActive(true);
		
		
		metronomeController.SendMessage ("Button", buttonName);	//各ボタンの処理を行わせる
	}

	public void OnMouseUp(dfControl control,dfMouseEventArgs mouseEvent){
		SE_tap[0].SetActive(false);
	}
}
