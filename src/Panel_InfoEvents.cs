/*
 * Picks the on-screen text for the device language and fades an info panel in or out. OnEnable
 * caches the dfPanel from PanelInfo, then activates the Japanese, Chinese or default set of
 * labels, buttons, info and window objects and deactivates the other two sets. ClickInfo toggles
 * the panel: it ignores the click while busy, stops any running fade, then starts showMenu or
 * hideMenu depending on isVisible. The fade coroutines share busy and isVisible, and they need
 * panelInfo, which only OnEnable sets.
 */
using UnityEngine;
using System.Collections;

public class Panel_InfoEvents : MonoBehaviour
{
	
		/// <summary>
		/// True while a fade is running, so ClickInfo ignores clicks until the fade has finished.
		/// </summary>
		public bool 		busy;
		/// <summary>
		/// This is the state the panel is heading to, not its current state: each coroutine sets it
		/// at its start, so it flips before the fade ends.
		/// </summary>
		public bool 		isVisible;

		//パネル
    public GameObject PanelInfo;
    /// <summary>
    /// Cached in OnEnable; both fades act on this panel.
    /// </summary>
    dfPanel panelInfo;

    ////////各言語に合わせた変更//////////
    public GameObject TextLabel_TOEIC;
    public GameObject TextLabel_TOEIC_JP;
    public GameObject TextLabel_TOEIC_CH;
    public GameObject ButtonReview;
    public GameObject ButtonReview_JP;
    public GameObject ButtonReview_CH;
    public GameObject Info_jp;
    public GameObject Info_en;
    public GameObject Info_ch;
    public GameObject Window_jp;
    public GameObject Window_en;
    public GameObject Window_ch;

    void OnEnable()
    {
        panelInfo = PanelInfo.GetComponent<dfPanel>();

        // Any language other than Japanese or Chinese falls through to the last branch, which
        // shows the unsuffixed and _en objects.
        if (Application.systemLanguage == SystemLanguage.Japanese)
        {
            TextLabel_TOEIC.SetActiveRecursively(false);
            TextLabel_TOEIC_JP.SetActiveRecursively(true);
            TextLabel_TOEIC_CH.SetActiveRecursively(false);

            ButtonReview.SetActiveRecursively(false);
            ButtonReview_JP.SetActiveRecursively(true);
            ButtonReview_CH.SetActiveRecursively(false);

            Info_jp.SetActiveRecursively(true);
            Info_en.SetActiveRecursively(false);
            Info_ch.SetActiveRecursively(false);

            Window_jp.SetActiveRecursively(true);
            Window_en.SetActiveRecursively(false);
            Window_ch.SetActiveRecursively(false);

        }
        else if (Application.systemLanguage == SystemLanguage.Chinese)
        {
            TextLabel_TOEIC.SetActiveRecursively(false);
            TextLabel_TOEIC_JP.SetActiveRecursively(false);
            TextLabel_TOEIC_CH.SetActiveRecursively(true);

            ButtonReview.SetActiveRecursively(false);
            ButtonReview_JP.SetActiveRecursively(false);
            ButtonReview_CH.SetActiveRecursively(true);

            Info_jp.SetActiveRecursively(false);
            Info_en.SetActiveRecursively(false);
            Info_ch.SetActiveRecursively(true);

            Window_jp.SetActiveRecursively(false);
            Window_en.SetActiveRecursively(false);
            Window_ch.SetActiveRecursively(true);

        }
        else
        {

            TextLabel_TOEIC.SetActiveRecursively(true);
            TextLabel_TOEIC_JP.SetActiveRecursively(false);
            TextLabel_TOEIC_CH.SetActiveRecursively(false);

            ButtonReview.SetActiveRecursively(true);
            ButtonReview_JP.SetActiveRecursively(false);
            ButtonReview_CH.SetActiveRecursively(false);

            Info_jp.SetActiveRecursively(false);
            Info_en.SetActiveRecursively(true);
            Info_ch.SetActiveRecursively(false);

            Window_jp.SetActiveRecursively(false);
            Window_en.SetActiveRecursively(true);
            Window_ch.SetActiveRecursively(false);
        }
    }

    /////////////共通/////

    private void ClickInfo()
    {

		if (busy) {
			return;
		}

		// Ends any earlier fade coroutine on this component, so only one coroutine drives Opacity.
		StopAllCoroutines ();

		if (isVisible == false)			//メソッドの実行前は見えてなかった
		{
			// 表示する
			ShowMenu ();
		}
		else                         	//メソッドの実行前は見えていた
		{
			// 隠す
			HideMenu ();
		}
	}


		void ShowMenu ()
		{
			StartCoroutine (showMenu (panelInfo));
		}

		void HideMenu ()
		{

			StartCoroutine (hideMenu (panelInfo));
		}


		

		IEnumerator showMenu (dfControl menu)							//メニュー表示
		{

			isVisible = true;
			busy = true;
			menu.IsVisible = true;		//メニューまたはエフェクトを見えるようにする

			// Goes from 0 to 1 over 0.15 seconds. The loop stops once the value reaches 0.95, and
			// the next line snaps it to exactly 1.
			dfAnimatedFloat opacity = new dfAnimatedFloat (0f, 1f, 0.15f);

			while (opacity < 0.95f) {
				menu.Opacity = opacity;
				yield return null;
			}

			menu.Opacity = 1f;									//不透明度を最大
			busy = false;
					isVisible= true;

		}

		IEnumerator hideMenu(dfControl menu){

			busy = true;
			isVisible = false;

			// If the panel is already hidden, no fade runs. Opacity is set to 0 and busy is
			// cleared in the coroutine's first step, before StartCoroutine returns.
			if (menu.IsVisible == true)
			{
				// Fade out animation
				dfAnimatedFloat opacity = new dfAnimatedFloat(1f, 0f, 0.15f);

				while (opacity > 0.05f)
				{
					menu.Opacity = opacity;
					yield return null;
				}

				menu.Opacity = 0f;
				// showMenu undoes this by setting IsVisible again before its fade in.
				menu.IsVisible = false;

				busy = false;
			}
			else
			{
				menu.Opacity = 0f;
				busy = false;
			}

		}


      
    
}
