/*
 * Plays the main menu's entry animation and starts its background music: three clouds drift back
 * and forth, the title slides in and pulses, and the play, options and rate buttons bounce into
 * place. Start also zeroes GameManager's ad counter and clears its tap flag. The play, options and
 * rate methods each defer to the exit dialog flag. play checks it directly before loading scene 5,
 * while options and rate go through TsAdsManager, which checks the same flag.
 */
using UnityEngine;

public class mainmenu : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Delays of 3, 5 and 1 seconds keep the three cloud loops out of step.
		iTween.MoveTo(GameObject.Find("cloud1"),iTween.Hash("x",5.62f,"y",1.7f,"delay",3f,"speed",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		iTween.MoveTo(GameObject.Find("cloud2"),iTween.Hash("x",5.62f,"y",2.74f,"delay",5f,"speed",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		iTween.MoveTo(GameObject.Find("cloud3"),iTween.Hash("x",5.96f,"y",2.27f,"delay",1f,"speed",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		
		//ad counter for interstitial ads
		GameManager.Instance.countr = 0;
		
		//tap button click boolean to stop multiple clicks
		GameManager.Instance.ct = false;
		iTween.MoveTo(GameObject.Find("title"),iTween.Hash("x",-1.97f,"y",0.25f,"speed",5f,"easetype",iTween.EaseType.easeOutBack));
		iTween.ScaleTo(GameObject.Find("title"),iTween.Hash("x",1.1f,"y",1.1f,"speed",0.1f,"easetype",iTween.EaseType.easeOutBack,"looptype",iTween.LoopType.pingPong));
		// Each of the three button tweens names show as its oncomplete, so show can run once per
		// button arrival.
		iTween.MoveTo(GameObject.Find("play"),iTween.Hash("x",2.69f,"y",-0.78f,"speed",5f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","show","oncompletetarget",this.gameObject));
		iTween.MoveTo(GameObject.Find("options"),iTween.Hash("x",3.83f,"y",-2.05f,"speed",5f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","show","oncompletetarget",this.gameObject));
		iTween.MoveTo(GameObject.Find("rate"),iTween.Hash("x",1.54f,"y",-2.05f,"speed",5f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","show","oncompletetarget",this.gameObject));

		//play background sound
		if (!GameObject.Find("BgSound").GetComponent<AudioSource>().isPlaying)
        {
			// Checked first so that returning to the menu does not restart a track that is already
			// playing.
			GameObject.Find("BgSound").GetComponent<AudioSource>().Play();
        }
    
		
		Screen.fullScreen = false;
	}
	
	void show()
	{
		iTween.ScaleTo(GameObject.Find("play"),iTween.Hash("x",1.1f,"y",1.1,"speed",0.5f,"easetype",iTween.EaseType.easeOutBounce,"looptype",iTween.LoopType.pingPong));
		iTween.MoveTo(GameObject.Find("options"),iTween.Hash("y",-2f,"speed",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		iTween.MoveTo(GameObject.Find("rate"),iTween.Hash("y",-2f,"speed",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}
	
	void play()
	{
		if(!GameManager.Instance.b_ExitDialogEnable)
		{
			Application.LoadLevel(5);
		}
	}
	void options()
	{
		TsAdsManager.LoadMoreFun();
		Debug.Log("options...");
	}
	void rate()
	{
		TsAdsManager.RateUs();
		Debug.Log("rate...");
	}
	
	// Update is called once per frame
	void Update () {
	 
	}
}
