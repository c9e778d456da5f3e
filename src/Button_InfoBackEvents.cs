/*
 * Sends ClickInfo to the assigned dfPanel through SendMessage when this control is clicked.
 */
using UnityEngine;

public class Button_InfoBackEvents : MonoBehaviour {
	public GameObject PanelInfo;
	dfPanel panelInfo;

	void Start () {
		panelInfo = PanelInfo.GetComponent<dfPanel>();    
	}

	void OnClick(dfControl control,dfMouseEventArgs mouseEvent){
		panelInfo.SendMessage("ClickInfo");
	}
}
