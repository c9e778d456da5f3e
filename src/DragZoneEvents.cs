/*
 * Turns a vertical drag on a dfControl into tempo changes sent to MetronomeController by
 * SendMessage. A press records the pointer height as a floored percentage of screen height, from 0
 * to 100. While held, each move sends the offset from that press point, and release clears the
 * state.
 */
using UnityEngine;

public class DragZoneEvents : MonoBehaviour {
	public GameObject Metronome;
	private MetronomeController	metronomeController;
	public Vector3		clickPosition;
	public Vector3		relativePosition;
	public float		relativeVal;
	public bool			touchFlg;


	void Start () {
		metronomeController = Metronome.GetComponent<MetronomeController> ();
	}

	public void OnMouseDown(dfControl control, dfMouseEventArgs mouseEvent) {
		clickPosition.y = 0;
		relativePosition.y = 0;
		relativeVal = 0;
		clickPosition.y = Mathf.Floor (Input.mousePosition.y / Screen.height * 100);
		touchFlg = true;
	}

	public void OnMouseMove(dfControl control, dfMouseEventArgs mouseEvent) {
		if (touchFlg) {
			// A start of 0 skips the update, so relativeVal stays 0 and nothing is sent.
			if (clickPosition.y != 0) {
				relativePosition.y = Mathf.Floor (Input.mousePosition.y / Screen.height * 100);
				// Moving down raises the tempo: a press at 60 with the pointer now at 51 gives (60
				// - 51) / 3 = 3. clickPosition is not updated here, so each move event sends the
				// whole offset again.
				relativeVal = (int)((clickPosition.y - relativePosition.y) / 3f);
			}
			if(relativeVal != 0){
				metronomeController.SendMessage("DragBPM",(int)relativeVal);
			}
		}
	}

	public void OnMouseUp(dfControl control, dfMouseEventArgs mouseEvent) {
		clickPosition.y = 0;
		relativePosition.y = 0;
		touchFlg = false;
	}
}
