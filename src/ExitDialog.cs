/*
 * Slides the exit dialog to the origin when Escape is pressed and sets GameManager's
 * b_ExitDialogEnable flag. Yes quits, while No and Rate clear the flag and slide the dialog back
 * to x=10.
 */
using UnityEngine;

public class ExitDialog : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			iTween.MoveTo(this.gameObject,iTween.Hash("position",new Vector3(0,0,0),"easeType",iTween.EaseType.easeOutQuad,"time",0.3f,"oncomplete",string.Empty,"oncompletetarget",this.gameObject));
			GameManager.Instance.b_ExitDialogEnable = true;
		}
	}
	void BtnYes()
	{
		Application.Quit();
	}
	void BtnNo()
	{
		GameManager.Instance.b_ExitDialogEnable = false;
		iTween.MoveTo(this.gameObject,iTween.Hash("position",new Vector3(10,0,0),"easeType",iTween.EaseType.easeOutQuad,"time",0.3f,"oncomplete",string.Empty,"oncompletetarget",this.gameObject));
	}
	void BtnRate()
	{
		// Cleared first because RateUs opens the store only while this flag is false.
		GameManager.Instance.b_ExitDialogEnable = false;
		iTween.MoveTo(this.gameObject,iTween.Hash("position",new Vector3(10,0,0),"easeType",iTween.EaseType.easeOutQuad,"time",0.3f,"oncomplete",string.Empty,"oncompletetarget",this.gameObject));
		TsAdsManager.RateUs();
	}
}
