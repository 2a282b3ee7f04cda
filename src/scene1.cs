/*
 * Runs one scene's cleaning sequence as a chain of iTween callbacks. Start resets flags on the
 * GameManager singleton, dims the dialog and tap sprites, and makes w1–w10 draggable. Update waits
 * until the dustbin holds 11 children, then moves the bin away and enables tap. Each public
 * handler starts a tween whose oncomplete method name, aimed at this object, runs the next step:
 * brush, pick and dust, then bucket and sponge. shw_btn ends the chain and chooses between the
 * next button and the home/replay/rate buttons plus an ad.
 */
using UnityEngine;

public class scene1 : MonoBehaviour
{
	/// <summary>
	/// One-shot guard for Update. It is true from Start until the dustbin first reaches 11
	/// children, then false, so the exit tween and colour change run once rather than on every
	/// frame.
	/// </summary>
	bool all;

    void Start()
    {

        // These values are this scene's starting state on the shared GameManager. Later callbacks
        // flip them one at a time: d1–d3, f2 and f3 go false as each pick or dust step ends, and g
        // and h go true in add_scale.
        GameManager.Instance.v1 = false;
        GameManager.Instance.v2 = false;
        GameManager.Instance.v3 = false;
        GameManager.Instance.f1 = false;
        GameManager.Instance.f2 = true;
        GameManager.Instance.f3 = true;

        GameManager.Instance.d1 = true;
        GameManager.Instance.d2 = true;
        GameManager.Instance.d3 = true;

        GameManager.Instance.g1 = false;
        GameManager.Instance.g2 = false;
        GameManager.Instance.g3 = false;

        GameManager.Instance.h1 = false;
        GameManager.Instance.h2 = false;
        GameManager.Instance.h3 = false;

        GameManager.Instance.allds = false;

		// Half alpha marks the dialog and tap as inactive. The tap button also stays disabled
		// until ad_drag enables it, and Update restores full alpha.
		GameObject.Find ("dialog").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.5f);
		GameObject.Find ("tap").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.5f);
		GameObject.Find ("tap").GetComponent<tk2dButton>().enabled =false;

		all = true;
        // Covers w1 through w10 inclusive. If any of these objects is missing, Find returns null
        // and AddComponent throws a NullReferenceException.
        for (int i = 1; i <= 10; i++) {
            GameObject.Find("w" + i).AddComponent<ScaleBtnEffect>();
            GameObject.Find("w" + i).AddComponent<DragD>();
        }

		// pingPong rotates each tail to its z angle and back indefinitely at speed 12.
		iTween.RotateTo (GameObject.Find ("tail2"), iTween.Hash ( "z",-12.44f,"speed",12f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		iTween.RotateTo (GameObject.Find ("tail1"), iTween.Hash ( "z",7.75f,"speed",12f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
    }

    /// <summary>
    /// After a 0.5 s delay, the named object travels for 0.5 s to the bin, while the cover opens to
    /// z -64.21 at once. The name is passed as oncompleteparams so that ad_dustbin acts on the same
    /// object.
    /// </summary>
    public void close(string name)
    {
        iTween.MoveTo(GameObject.Find(name), iTween.Hash("x", 3.91f, "y", -1.95f, "time", .5f, "delay", .5f, "easetype", iTween.EaseType.linear,"oncomplete","ad_dustbin","oncompleteparams",name,"oncompletetarget",this.gameObject));
        iTween.RotateTo(GameObject.Find("cover"), iTween.Hash("z", -64.21f, "loopType", iTween.LoopType.none, "speed", 1100f, "easeType", iTween.EaseType.linear));
    }

    void ad_dustbin(string name)
    {
        Debug.Log("S");
        // Reparenting under the dustbin raises its childCount, and that count is what Update
        // compares against 11. The count includes any children the dustbin already had.
        GameObject.Find(name).transform.parent = GameObject.Find("dustbin").transform;
        iTween.RotateTo(GameObject.Find("cover"), iTween.Hash("z", 0f, "loopType", iTween.LoopType.none, "speed", 1100f, "easeType", iTween.EaseType.linear));
        // Stop clears any tweens still running on the object now that it sits in the bin.
        iTween.Stop(GameObject.Find(name));
    }

    /// <summary>
    /// Runs when the dustbin's exit tween from Update completes, making tap clickable for the first
    /// time.
    /// </summary>
    void ad_drag()
    {
		GameObject.Find("tap").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("tap").GetComponent<tk2dButton>().enabled =true;
    }
    /// <summary>
    /// Disabling tap first stops a second click from restarting the dialog tween. ad_drag2 runs
    /// when the dialog arrives.
    /// </summary>
    void click()
    {

		GameObject.Find ("tap").GetComponent<tk2dButton>().enabled =false;
		iTween.Stop (GameObject.Find ("tap"));
		iTween.MoveTo (GameObject.Find ("dialog"), iTween.Hash ("x", -3.84f, "y", -.39f, "time",.5f, "easetype", iTween.EaseType.easeInOutBounce, "oncomplete", "ad_drag2", "oncompletetarget", this.gameObject));

    }

    void ad_drag2()
    {
        // pingPong makes the brush pulse between its current scale and 0.9 until something stops
        // its tweens.
        iTween.ScaleTo(GameObject.Find("brush"), iTween.Hash("x", 0.9f, "y", 0.9f, "time", .5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
        GameObject.Find("brush").AddComponent<DragD>();
        // Sets both v2 and v3 true; close2 and close3 then clear them one each.
        GameManager.Instance.v2 = true;
        GameManager.Instance.v3 = true;
    }

    public void close2()
    {
        GameManager.Instance.v2 = false;
    }

    public void close3()
    {
        GameManager.Instance.v3 = false;
    }

    /// <summary>
    /// Makes the pick pulse like the brush and gives it a DragD.
    /// </summary>
    public void close4()
    {
        iTween.ScaleTo(GameObject.Find("pick"), iTween.Hash("x", 0.9f, "y", 0.9f, "time", .5f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
        GameObject.Find("pick").AddComponent<DragD>();
    }

    /// <summary>
    /// gree→new1, gree3→new11 and gree5→new22 follow the same pattern and differ only in which d
    /// flag they clear. The scale is reset to 1 first because the pingPong pulse may have left it
    /// anywhere between 0.9 and 1.
    /// </summary>
    public void gree()
    {
        GameObject.Find("pick").transform.localScale = new Vector3(1,1,1);
        iTween.MoveTo(GameObject.Find("pick"), iTween.Hash("x", 5.71f, "y", -0.16f, "time", .8f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "new1", "oncompletetarget", this.gameObject));
    }

    void new1()
    {
        GameObject.Find("pick").AddComponent<DragD>();
        iTween.ScaleTo(GameObject.Find("pick"), iTween.Hash("x", 0.9f, "y", 0.9f, "time", .5f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
		// The dustbin bounces in to (4.02, -2.38), ready for the next dust object.
		iTween.MoveTo(GameObject.Find("dustbin"), iTween.Hash("x", 4.02f, "y", -2.38f, "time", .8f, "islocal", true, "easetype", iTween.EaseType.easeInOutBounce));
        GameManager.Instance.d1 = false;
		
    }

    /// <summary>
    /// gree2→new3, gree4→new33 and gree6→new44 move one dust object quickly, in 0.2 s, and then
    /// file it inside the bin.
    /// </summary>
    public void gree2()
    {
        iTween.MoveTo(GameObject.Find("dust1"), iTween.Hash("x", 0.05f, "y", -1.62f, "time", .2f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "new3", "oncompletetarget", this.gameObject));
    }

    void new3()
    {
        iTween.RotateTo(GameObject.Find("cover"), iTween.Hash("z", 0f, "loopType", iTween.LoopType.none, "speed", 1100f, "easeType", iTween.EaseType.linear));
        // Parenting before setting localPosition makes (-0.03, 0.29) relative to the bin. The pick
        // then snaps into the bin at a fixed local position and a world rotation of 27.88° z.
        GameObject.Find("dust1").transform.parent = GameObject.Find("dustbin").transform;
        GameObject.Find("dust1").transform.localPosition = new Vector3(-0.03f, 0.29f);
        GameObject.Find("pick").transform.localPosition = new Vector3(-0.04f, -0.08f);
        GameObject.Find("pick").transform.rotation = Quaternion.Euler(0, 0, 27.88f);
        GameObject.Find("pick").AddComponent<DragD>();
        // f2 going false marks the first dust done; new33 clears f3 the same way.
        GameManager.Instance.f2 = false;
    }

    public void gree3()
    {
        iTween.MoveTo(GameObject.Find("pick"), iTween.Hash("x", 5.71f, "y", -0.16f, "time", .8f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "new11", "oncompletetarget", this.gameObject));
    }

    void new11()
    {
        GameObject.Find("pick").AddComponent<DragD>();
        iTween.ScaleTo(GameObject.Find("pick"), iTween.Hash("x", 0.9f, "y", 0.9f, "time", .5f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
        iTween.MoveTo(GameObject.Find("dustbin"), iTween.Hash("x", 4.02f, "y", -2.38f, "time", .8f, "islocal", true, "easetype", iTween.EaseType.easeInOutBounce));
        GameManager.Instance.d2 = false;
    }

    public void gree4()
    {
        iTween.MoveTo(GameObject.Find("dust2"), iTween.Hash("x", 0.05f, "y", -1.62f, "time", .2f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "new33", "oncompletetarget", this.gameObject));
    }

    void new33()
    {
        iTween.RotateTo(GameObject.Find("cover"), iTween.Hash("z", 0f, "loopType", iTween.LoopType.none, "speed", 1100f, "easeType", iTween.EaseType.linear));
        GameObject.Find("dust2").transform.parent = GameObject.Find("dustbin").transform;
        GameObject.Find("dust2").transform.localPosition = new Vector3(-0.03f, 0.29f);
        GameObject.Find("pick").transform.localPosition = new Vector3(-0.04f, -0.08f);
        GameObject.Find("pick").transform.rotation = Quaternion.Euler(0, 0, 27.88f);
        GameObject.Find("pick").AddComponent<DragD>();
        GameManager.Instance.f3 = false;
    }

    public void gree5()
    {
        iTween.MoveTo(GameObject.Find("pick"), iTween.Hash("x", 5.71f, "y", -0.16f, "time", .8f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "new22", "oncompletetarget", this.gameObject));
    }

    void new22()
    {
        GameObject.Find("pick").AddComponent<DragD>();
        iTween.ScaleTo(GameObject.Find("pick"), iTween.Hash("x", 0.9f, "y", 0.9f, "time", .5f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
        iTween.MoveTo(GameObject.Find("dustbin"), iTween.Hash("x", 4.02f, "y", -2.38f, "time", .8f, "islocal", true, "easetype", iTween.EaseType.easeInOutBounce));
        GameManager.Instance.d3 = false;
    }

    public void gree6()
    {
        iTween.MoveTo(GameObject.Find("dust3"), iTween.Hash("x", 0.05f, "y", -1.62f, "time", .2f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "new44", "oncompletetarget", this.gameObject));
    }

    /// <summary>
    /// Last dust step. Stopping the pick's tweens ends its pulse before it is dimmed, then the bin
    /// leaves to the right and bucket_in follows.
    /// </summary>
    void new44()
    {
        iTween.RotateTo(GameObject.Find("cover"), iTween.Hash("z", 0f, "loopType", iTween.LoopType.none, "speed", 1100f, "easeType", iTween.EaseType.linear));
        iTween.Stop(GameObject.Find("pick"));
        GameObject.Find("dust3").transform.parent = GameObject.Find("dustbin").transform;
        GameObject.Find("dust3").transform.localPosition = new Vector3(-0.03f, 0.29f);
        GameObject.Find("pick").transform.localPosition = new Vector3(-0.04f, -0.08f);
        GameObject.Find("pick").transform.rotation = Quaternion.Euler(0, 0, 27.88f);
        GameObject.Find("pick").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.5f);
        iTween.MoveTo(GameObject.Find("dustbin"), iTween.Hash("x", 5.98f, "y", -2.38f, "time", .8f, "islocal", true, "easetype", iTween.EaseType.easeInBounce, "oncomplete", "bucket_in", "oncompletetarget", this.gameObject));
    }

    void bucket_in()
    {
        iTween.MoveTo(GameObject.Find("bucket"), iTween.Hash("x", 3.94f, "y", -2.21f, "time", .8f, "islocal", true, "easetype", iTween.EaseType.easeInOutBounce, "oncomplete", "add_scale", "oncompletetarget", this.gameObject));
    }

    /// <summary>
    /// Opens the sponge stage by making the sponge draggable and setting h1–h3, g2 and g3 true.
    /// </summary>
    void add_scale()
    {
        GameObject.Find("sponge").AddComponent<DragD>();
        GameManager.Instance.h1 = true;
        GameManager.Instance.h3 = true;
        GameManager.Instance.h2 = true;

        GameManager.Instance.g2 = true;
        GameManager.Instance.g3 = true;
    }

    public void free1()
    {
        iTween.MoveTo(GameObject.Find("sponge"), iTween.Hash("x", 2.36f, "y", -1.44f, "time", .8f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "make1", "oncompletetarget", this.gameObject));
    }

    /// <summary>
    /// On arrival, h1 goes false and h2 true, handing the sequence to the second sponge step.
    /// </summary>
    void make1()
    {
        iTween.ScaleTo(GameObject.Find("sponge"), iTween.Hash("x", 0.9f, "y", 0.9f, "time", .5f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
        GameObject.Find("sponge").AddComponent<DragD>();
        GameManager.Instance.h1 = false;
        GameManager.Instance.h2 = true;
    }

    /// <summary>
    /// free2 and free4 both swap a flag pair: the matching h goes true and g goes false.
    /// </summary>
    public void free2()
    {
        GameManager.Instance.h2 = true;
        GameManager.Instance.g2 = false;
    }

    public void free3()
    {
        iTween.MoveTo(GameObject.Find("sponge"), iTween.Hash("x", 2.36f, "y", -1.44f, "time", .8f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "make2", "oncompletetarget", this.gameObject));
        // h2 is cleared when the move starts, not when it ends; free5 does the same with h3.
        GameManager.Instance.h2 = false;
    }

    void make2()
    {
        iTween.ScaleTo(GameObject.Find("sponge"), iTween.Hash("x", 0.9f, "y", 0.9f, "time", .5f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
        GameObject.Find("sponge").AddComponent<DragD>();
    }

    public void free4()
    {
        GameManager.Instance.h3 = true;
        GameManager.Instance.g3 = false;
    }

    public void free5()
    {
        iTween.MoveTo(GameObject.Find("sponge"), iTween.Hash("x", 2.36f, "y", -1.44f, "time", .8f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "make33", "oncompletetarget", this.gameObject));
        GameManager.Instance.h3 = false;
    }
 
    void make33()
    {
        iTween.ScaleTo(GameObject.Find("sponge"), iTween.Hash("x", 0.9f, "y", 0.9f, "time", .5f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
        // g3 is set true again on arrival, unlike make2, which leaves g2 alone.
        GameManager.Instance.g3 = true;
        GameObject.Find("sponge").AddComponent<DragD>();
    }

    /// <summary>
    /// Ends the sponge stage. Destroy removes the first DragD found, effective at the end of the
    /// frame. Stop halts the pulse, and the sponge snaps to a fixed spot and is dimmed. The dialog
    /// then exits left, move_out slides the bucket away, and shw_btn runs.
    /// </summary>
    public void free6()
    {
        Destroy(GameObject.Find("sponge").GetComponent<DragD>());
        iTween.Stop(GameObject.Find("sponge"));
        GameObject.Find("sponge").transform.localPosition = new Vector3(-0.05f,-1.18f);
        GameObject.Find("sponge").GetComponent<tk2dSprite>().color = new Color(1,1,1,0.5f);
        iTween.MoveTo(GameObject.Find("dialog"),iTween.Hash("x",-6.77f,"y" ,-0.31f, "time",.5f, "easetype", iTween.EaseType.easeInBounce,"oncomplete","move_out","oncompletetarget",this.gameObject));

    }

    void move_out()
    {
        iTween.MoveTo(GameObject.Find("bucket"), iTween.Hash("x", 6.07f, "y", -2.38f, "time", .5f, "easetype", iTween.EaseType.easeInBounce, "oncomplete", "shw_btn", "oncompletetarget", this.gameObject));

    }
    void shw_btn()
    {
        GameObject.Find("star1").GetComponent<ParticleSystem>().Play();
        // countr and ct are kept on GameManager, not in this class. Example: countr is 3, becomes
        // 4, and ct is false, so countr resets to 0, the three buttons and an ad appear, and ct
        // becomes true. After that, every completion takes the else branch.
        GameManager.Instance.countr++;
        Debug.Log(GameManager.Instance.countr);

        if (GameManager.Instance.countr == 4 && !GameManager.Instance.ct)
        {

            GameManager.Instance.countr = 0;
         
            iTween.MoveTo(GameObject.Find("home"), iTween.Hash("x", -0.06f, "y", -0.52f, "time", .5f, "easetype", iTween.EaseType.easeInOutBounce));
            iTween.MoveTo(GameObject.Find("replay"), iTween.Hash("x", -1.27f, "y", -1.77f, "time", .5f, "easetype", iTween.EaseType.easeInOutBounce));
            iTween.MoveTo(GameObject.Find("rate"), iTween.Hash("x", 1.43f, "y", -1.81f, "time", .5f, "easetype", iTween.EaseType.easeInOutBounce));
			
			TsAdsManager.ShowUnityAd();
			GameManager.Instance.ct = true;

        }
        else
        {
            // Otherwise only the next button slides in.
            iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 3.32f, "y", -2.1f, "time", .5f, "easetype", iTween.EaseType.easeInOutBounce));
        }
    }

    /// <summary>
    /// next and replay both load build index 5, and home loads index 0; Application.LoadLevel takes
    /// a build index.
    /// </summary>
    void next()
    {
        Application.LoadLevel(5);
    }

    void home()
    {
        Application.LoadLevel(0);
    }

	void replay()
	{
		Application.LoadLevel(5);
	}

	void rate()
	{
		// Rating is delegated entirely to TsAdsManager.
		TsAdsManager.RateUs();
		Debug.Log("rate...");
	}

    void Update()
    {

        // Both Finds run every frame. The all check keeps the block from repeating while the count
        // stays at 11.
        if (GameObject.Find("dustbin").transform.childCount ==11 && all)
        {
            iTween.MoveTo(GameObject.Find("dustbin"), iTween.Hash("x", 6.07f, "y",-2.38f, "time", .5f, "easetype", iTween.EaseType.easeInBounce, "oncomplete", "ad_drag", "oncompletetarget", this.gameObject));
			GameObject.Find ("dialog").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("tap").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			all = false;
			Debug.Log (all);
        }
    }
}
