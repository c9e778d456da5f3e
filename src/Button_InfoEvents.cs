/*
 * On mouse down, sends StopMetronome and then Ad to the metronome, in that order, and then sends
 * ClickInfo to the info panel.
 */
using UnityEngine;

public class Button_InfoEvents : MonoBehaviour {
	public GameObject PanelInfo;
	dfPanel panelInfo;

	public GameObject Metronome;
	MetronomeController metronomeController;
	
	void Start () {
		panelInfo = PanelInfo.GetComponent<dfPanel>();    
		metronomeController = Metronome.GetComponent<MetronomeController>();
	}

	void OnMouseDown(dfControl control,dfMouseEventArgs mouseEvent){
		Debug.Log("Click");
		metronomeController.SendMessage("StopMetronome");
		metronomeController.SendMessage("Ad");
		panelInfo.SendMessage("ClickInfo");
	}
}
