/*
 * Sends ClickInfo to the review panel through SendMessage when this control is clicked.
 */
using UnityEngine;

public class Button_ReviewWindow : MonoBehaviour {
	public GameObject PanelReview;
	dfPanel panelReview;

	void Start () {
		panelReview = PanelReview.GetComponent<dfPanel>();    
	}

	void OnClick(dfControl control,dfMouseEventArgs mouseEvent){
		panelReview.SendMessage("ClickInfo");
	}
}
