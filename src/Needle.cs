/*
 * Sets the needle angle each frame from MetronomeController state. When ONFlg turns on, the needle
 * swings from where it is to 45 degrees and then calls StartMetronome once. Afterwards, Move
 * swings it toward the side chosen by LR, clamped to ±45. When ONFlg is off, the needle eases back
 * to 0 and snaps there within 0.5 degrees.
 */
using UnityEngine;

public class Needle : MonoBehaviour {
	
	public Transform needle;
	public GameObject Metronome;
	private MetronomeController metronomeController;

	private bool needleflg;
	private bool needleBackflg;

	public float degree;
	public float Count;
	public bool countFlg;
	private float framePerSec;

	void Start(){
		metronomeController = Metronome.GetComponent<MetronomeController> ();
	}
	
	void Update () {

		needle.localRotation = Quaternion.Euler (0, 0, degree);
		
		if (metronomeController.ONFlg) {
			needleBackflg = true;
			if (!needleflg) {
				if (degree < 45) {
					if (!metronomeController.beatFlg) {
						// The speed is computed in integers before the frame time is applied: BPM
						// 100 gives 500 / 3 = 166 degrees per second. In triple meter, BPM 120
						// gives 80, then 80 * 5 / 3 ≈ 133.3 in floats.
						degree += metronomeController.BPM * 5 / 3 * Time.deltaTime;
					} else {
						degree += Mathf.Floor(metronomeController.BPM * 2 / 3) * 5 / 3 * Time.deltaTime;
					}
				}else if(degree >= 45){
					degree = 45;
					metronomeController.StartMetronome();
					needleflg = true;
				}
			}else if(needleflg){
				Move();
			}

		} else if (!metronomeController.ONFlg) {
			needleflg = false;
			// The return speed is needleBPM degrees per second beyond 1.5 degrees and a tenth of
			// that nearer 0, so the needle slows before it snaps.
			if(needleBackflg){
				if(-0.5f < degree && degree < 0.5f){
					degree = 0f;
					needleBackflg = false;	
				}else if(0.5f <= degree && degree <= 1.5f){
					degree -= 0.1f * metronomeController.needleBPM * Time.deltaTime;			
				}else if(-1.5f <= degree && degree <= -0.5f){
					degree += 0.1f * metronomeController.needleBPM * Time.deltaTime;
				}else if(degree > 1.5f){
					degree -= 1 * metronomeController.needleBPM * Time.deltaTime;	
				}else if(degree < -1.5f){
					degree += 1 * metronomeController.needleBPM * Time.deltaTime;	
				}			
			}
		}

	}

	void Move(){

		if (!metronomeController.LR) {
			degree -= metronomeController.needleBPM * 5 / 3 * Time.deltaTime;
			if (degree < -45) {
				degree = -45;
			}			
		} else {
			degree += metronomeController.needleBPM * 5 / 3 * Time.deltaTime;
			if (degree > 45) {
				degree = 45;
			}
		}
	}
}
