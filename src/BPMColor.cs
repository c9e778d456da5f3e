/*
 * Fades the camera's solid background colour toward a colour chosen from the metronome's current
 * BPM. The target is interpolated between anchor colours set for 60, 90, 130, 160, 180 and 200
 * BPM, using one of two palettes depending on MetronomeController.backbeatFlg. InitColor sets a
 * starting colour at once and seeds newColorR/G/B from it. ColorChange records the start colour
 * and raises colorChangeFlg. While the flag is set, Update calls NewColor once per frame to step
 * each channel toward the target and then writes the result to the camera. NewColor clears the
 * flag when all three channels reach the target.
 */
using UnityEngine;


public class BPMColor : MonoBehaviour {
	public GameObject Metronome;            //メトロノームのオブジェクト

	private MetronomeController metronomeController;    //MetronomeController

	/// <summary>
	/// ColorChange sets this to the current Time.time, so Update's time check passes on the next
	/// frame.
	/// </summary>
	public float time;                      //背景のBPM変更時の時間

	public bool colorChangeFlg;             //背景の変更フラグ
	public int bpmVal;                      //BPMごとの背景色変更時のBPMの値

	/// <summary>
	/// Anchor colours on a 0–255 scale, named for the BPM they belong to; used when backbeatFlg is
	/// false.
	/// </summary>
	public float R200,G200,B200;            //BPMごと，小節ごと(変更した時のみ)の背景の色
	public float R180,G180,B180;            
	public float R160,G160,B160;
	public float R130,G130,B130;
	public float R90,G90,B90;
	public float R60,G60,B60;
	
	/// <summary>
	/// Same anchors on a 0–255 scale, used when backbeatFlg is true.
	/// </summary>
	public float _R200,_G200,_B200;         //BPMごと，拍0,2ごとの背景色変更時の色
	public float _R180,_G180,_B180;
	public float _R160,_G160,_B160;
	public float _R130,_G130,_B130;
	public float _R90,_G90,_B90;
	public float _R60,_G60,_B60;

	/// <summary>
	/// Start colour on a 0–255 scale, captured by ColorChange; NewColor uses it only to pick the
	/// direction of each channel.
	/// </summary>
	public float colorR;                    //現在の背景色
	public float colorG;
	public float colorB;

	/// <summary>
	/// Colour being faded, on Unity's 0–1 scale; it is written to the camera each frame while
	/// colorChangeFlg is set.
	/// </summary>
	public float newColorR;                 //変更後の背景色
	public float newColorG;
	public float newColorB;

	/// <summary>
	/// Step of 2/255 per frame, so moving a channel from 60 to 120 takes 30 frames; the fade speed
	/// therefore depends on the frame rate.
	/// </summary>
	float changeSpd = 2;                    //背景色の変更速度

	void Start () {
		metronomeController = Metronome.GetComponent<MetronomeController> ();   //MetronomeControllerのスクリプトを取得

		// backgroundColor is only drawn when the camera clears to a solid colour.
		gameObject.camera.clearFlags = CameraClearFlags.SolidColor;    //カメラクリアフラグはSOLIDCOLORに固定
	}

	void Update () {
		if (colorChangeFlg) {   //背景変更フラグがtrueの時(BPM変更時のみ)
			if (time <= Time.time) {    //変更時刻を過ぎたら
				if(!metronomeController.backbeatFlg){   //小節ごとの背景色に変更する(backbeatFlgがfalse時)
					//以下背景色のリストを，現在のBPMに合わせて変更していく
					if (metronomeController.BPM == 200) {
						NewColor (R200, G200, B200);
					} else if (180 < metronomeController.BPM && metronomeController.BPM < 200) {
						bpmVal = metronomeController.BPM-180;
						NewColor ((R200 - R180) * bpmVal / 20 + R180, (G200 - G180) * bpmVal / 20 + G180, (B200 - B180) * bpmVal / 20 + B180);
					}
					// This starts a new if rather than continuing the else-if chain, but the
					// ranges do not overlap, so at most one NewColor call happens per frame.
					if (metronomeController.BPM == 180) {
						NewColor (R180, G180, B180);
					} else if (160 < metronomeController.BPM && metronomeController.BPM < 180) {
						bpmVal = metronomeController.BPM-160;
						NewColor ((R180 - R160) * bpmVal / 20 + R160, (G180 - G160) * bpmVal / 20 + G160, (B180 - B160) * bpmVal / 20 + B160);
					}
					if (metronomeController.BPM == 160) {
						NewColor (R160, G160, B160);
					} else if (130 < metronomeController.BPM && metronomeController.BPM < 160) {
						bpmVal = metronomeController.BPM-130;
						NewColor ((R160 - R130) * bpmVal / 30 + R130, (G160 - G130) * bpmVal / 30 + G130, (B160 - B130) * bpmVal / 30 + B130);
					} else if (metronomeController.BPM == 130) {
						NewColor (R130, G130, B130);
					} else if (90 < metronomeController.BPM && metronomeController.BPM < 130) {
						bpmVal = metronomeController.BPM-90;
						NewColor ((R130 - R90) * bpmVal / 40 + R90, (G130 - G90) * bpmVal / 40 + G90, (B130 - B90) * bpmVal / 40 + B90);
					} else if (metronomeController.BPM == 90) {
						NewColor (R90, G90, B90);
					} else if (60 < metronomeController.BPM && metronomeController.BPM < 90) {
						bpmVal = metronomeController.BPM-60;
						NewColor ((R90 - R60) * bpmVal / 30 + R60, (G90 - G60) * bpmVal / 30 + G60, (B90 - B60) * bpmVal / 30 + B60);
					} else if (metronomeController.BPM == 60) {
						// Outside 60–200 BPM no target is chosen and NewColor is not called.
						NewColor (R60, G60, B60);
					}
				} else if(metronomeController.backbeatFlg){     //2,0拍での背景色に変更する(backbeatFlgがtrue時)
					//以下背景色のリストを，現在のBPMに合わせて変更していく
					if (metronomeController.BPM == 200) {
						NewColor (_R200, _G200, _B200);
					} else if (180 < metronomeController.BPM && metronomeController.BPM < 200) {
						bpmVal = metronomeController.BPM-180;
						NewColor ((_R200 - _R180) * bpmVal / 20 + _R180, (_G200 - _G180) * bpmVal / 20 + _G180, (_B200 - _B180) * bpmVal / 20 + _B180);
					}
					if (metronomeController.BPM == 180) {
						NewColor (_R180, _G180, _B180);
					} else if (160 < metronomeController.BPM && metronomeController.BPM < 180) {
						bpmVal = metronomeController.BPM-160;
						NewColor ((_R180 - _R160) * bpmVal / 20 + _R160, (_G180 - _G160) * bpmVal / 20 + _G160, (_B180 - _B160) * bpmVal / 20 + _B160);
					}
					if (metronomeController.BPM == 160) {
						NewColor (_R160, _G160, _B160);
					} else if (130 < metronomeController.BPM && metronomeController.BPM < 160) {
						bpmVal = metronomeController.BPM-130;
						NewColor ((_R160 - _R130) * bpmVal / 30 + _R130, (_G160 - _G130) * bpmVal / 30 + _G130, (_B160 - _B130) * bpmVal / 30 + _B130);
					} else if (metronomeController.BPM == 130) {
						NewColor (_R130, _G130, _B130);
					} else if (90 < metronomeController.BPM && metronomeController.BPM < 130) {
						bpmVal = metronomeController.BPM-90;
						NewColor ((_R130 - _R90) * bpmVal / 40 + _R90, (_G130 - _G90) * bpmVal / 40 + _G90, (_B130 - _B90) * bpmVal / 40 + _B90);
					} else if (metronomeController.BPM == 90) {
						NewColor (_R90, _G90, _B90);
					} else if (60 < metronomeController.BPM && metronomeController.BPM < 90) {
						bpmVal = metronomeController.BPM-60;
						NewColor ((_R90 - _R60) * bpmVal / 30 + _R60, (_G90 - _G60) * bpmVal / 30 + _G60, (_B90 - _B60) * bpmVal / 30 + _B60);
					} else if (metronomeController.BPM == 60) {
						NewColor (_R60, _G60, _B60);
					}
				}
			}
			// Runs even on the frame where NewColor has just cleared the flag, so the exact target
			// colour still reaches the camera.
			gameObject.camera.backgroundColor = new Color (newColorR, newColorG, newColorB, 1);     //背景色の更新
		}
	}

	/// <summary>
	/// Moves each channel one changeSpd step toward the target given on the 0–255 scale, then
	/// clears colorChangeFlg once all three match exactly.
	/// </summary>
	public void NewColor(float R,float G,float B){  //背景変更用
		// The direction comes from colorR, the start colour, not from newColorR, so it stays fixed
		// for the whole fade; a channel whose start equals the target is not moved.
		if (colorR > R) {   //現在のRの値が変更後の値より大きかったら
			newColorR-=(changeSpd/255);     //Rの値を減らしていく
			// Clamping to exactly R/255 stops any overshoot and lets the exact equality test below
			// succeed.
			if(newColorR <= R/255){     //Rの値が変更後の値以下になったら
				newColorR = (R/255);    //Rの値を変更後の値に
			}
		} else if (colorR < R) {    //現在のRの値が変更後の値より小さかったら
			newColorR+=(changeSpd/255);     //Rの値を増やしていく
			if(newColorR > R/255){      //Rの値が変更後の値以上になったら
				newColorR = (R/255);    //Rの値を変更後の値に
			}
		}
		if (colorG > G) {   //現在のGの値が変更後の値より大きかったら
			newColorG-=(changeSpd/255);     //Gの値を減らしていく
			if(newColorG <= G/255){     //Gの値が変更後の値以下になったら
				newColorG = (G/255);    //Gの値を変更後の値に
			}
		}else if (colorG < G) {     //現在のGの値が変更後の値より小さかったら
			newColorG+=(changeSpd/255);     //Gの値を増やしていく
			if(newColorG > G/255){      //Gの値が変更後の値以上になったら
				newColorG = (G/255);    //Gの値を変更後の値に
			}
		}
		if (colorB > B) {   //現在のBの値が変更後の値より大きかったら
			newColorB-=(changeSpd/255);     //Bの値を減らしていく
			if(newColorB <= B/255){     //Bの値が変更後の値以下になったら
				newColorB = (B/255);    //Bの値を変更後の値に
			}
		}else if (colorB < B) {     //現在のBの値が変更後の値より小さかったら
			newColorB+=(changeSpd/255);     //Bの値を増やしていく
			if(newColorB > B/255){      //Bの値が変更後の値以上になったら
				newColorB = (B/255);    //Bの値を変更後の値に
			}
		}
		// Exact float comparison works because each channel was assigned the same R/255
		// expression; a channel that was never moved must already equal its target for the fade to
		// end.
		if (newColorR == R / 255 && newColorG == G / 255 && newColorB == B / 255) { //RGBの値が変更後の値と等しくなったら
			colorChangeFlg = false; //背景色変更フラグをfalseにする
		}
	}

	/// <summary>
	/// Does nothing unless metronomeController.initColor is true.
	/// </summary>
	public void ColorChange(){  //初期化中に使用する，背景色変更フラグをtrueにする
		if (metronomeController.initColor) {
			// Converted back to 0–255 so that NewColor can compare it with the anchor values.
			colorR = Camera.main.camera.backgroundColor.r * 255;
			colorG = Camera.main.camera.backgroundColor.g * 255;
			colorB = Camera.main.camera.backgroundColor.b * 255;
			colorChangeFlg = true;
			time = Time.time;   //背景色を変更するまでの時間
		}
	}

	/// <summary>
	/// Sets the background at once without fading, covering only 60–160 BPM; above 160 the camera
	/// colour is left unchanged.
	/// </summary>
	public void InitColor(){    //初期化時の色を指定
		//以下背景色のリストを，現在のBPMに合わせて変更する
		if (metronomeController.BPM == 160) {
			gameObject.camera.backgroundColor = new Color ((R160/255), (G160/255), (B160/255), 1);
		} else if (130 < metronomeController.BPM && metronomeController.BPM < 160) {
			bpmVal = metronomeController.BPM-130;
			// e.g. BPM 145 gives bpmVal 15, halfway between the 130 and 160 anchors, and the
			// result is divided by 255 for Color.
			gameObject.camera.backgroundColor = new Color (((R160 - R130) * bpmVal / 30 + R130) / 255, ((G160 - G130) * bpmVal / 30 + G130) / 255, ((B160 - B130) * bpmVal / 30 + B130) / 255, 1);
		} else if (metronomeController.BPM == 130) {
			gameObject.camera.backgroundColor = new Color ((R130 / 255), (G130 / 255), (B130 / 255), 1);
		} else if (90 < metronomeController.BPM && metronomeController.BPM < 130) {
			bpmVal = metronomeController.BPM-90;
			gameObject.camera.backgroundColor = new Color (((R130 - R90) * bpmVal / 40 + R90) / 255, ((G130 - G90) * bpmVal / 40 + G90) / 255, ((B130 - B90) * bpmVal / 40 + B90) / 255, 1);
		} else if (metronomeController.BPM == 90) {
			gameObject.camera.backgroundColor = new Color ((R90 / 255), (G90 / 255), (B90 / 255), 1);
		} else if (60 < metronomeController.BPM && metronomeController.BPM < 90) {
			bpmVal = metronomeController.BPM-60;
			gameObject.camera.backgroundColor = new Color (((R90 - R60) * bpmVal / 30 + R60) / 255, ((G90 - G60) * bpmVal / 30 + G60) / 255, ((B90 - B60) * bpmVal / 30 + B60) / 255, 1);
		} else if (metronomeController.BPM == 60) {
			gameObject.camera.backgroundColor = new Color (R60 / 255, G60 / 255, B60 / 255, 1);
		} 
		// Seeds the fade start; this is read from Camera.main, so it matches the colour just set
		// only when this object's camera is the main camera.
		newColorR = Camera.main.camera.backgroundColor.r;   //初期カラーの取得
		newColorG = Camera.main.camera.backgroundColor.g;
		newColorB = Camera.main.camera.backgroundColor.b;
	}
}
