// The start: does Unity's part for the game's scripts. It builds the two levels' objects, runs
// frames, and turns typed lines into taps, drags and the Back key.
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Runs the game without an engine. Main calls Start, then passes each line read from standard
/// input to Run until Application.quit is set or input ends. Start gives Build to PlayerLoop as the
/// level builder and asks for level 0, so the first frame clears the object list and builds the
/// menu; level 5 builds the cleaning room. Run turns a command into pointer or key input and
/// SendMessage calls on objects found by name, then advances frames. Start must run before Run,
/// because the commands look up objects in the level it builds.
/// </summary>
public static class Play
{
	const float Frame = 0.02f;

	public static void Main()
	{
		Start();
		string line;
		// Quit is tested before each read, so once a command quits, the remaining input is left
		// unread.
		while (!Application.quit && (line = Console.ReadLine()) != null)
			Run(line);
	}

	public static void Start()
	{
		PlayerLoop.buildLevel = Build;
		Application.quit = false;
		Application.LoadLevel(0);
		// This frame finds level 0 pending, clears every object, calls Build, and then runs one
		// more frame in which the new scripts' Start and Update run.
		PlayerLoop.Frame(Frame);
	}

	public static void Run(string line)
	{
		// Words are split on single spaces with empty entries dropped, so "tap   play" still gives
		// the two words tap and play.
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0)
			return;
		GameObject target = word.Length > 1 ? GameObject.Find(word[1]) : null;
		// wait N runs Math.Round(N / 0.02) frames: wait 1 gives 50 and wait 0.3 gives 15, while
		// wait 0.01 gives 0.5, which rounds to even and runs none. Anything unmatched falls
		// through to the usage line.
		if (word[0] == "look")
			Look();
		else if (word[0] == "back")
		{
			// The key stays down for exactly one frame, so GetKeyDown reports it once.
			Input.keyDown = KeyCode.Escape;
			PlayerLoop.Frame(Frame);
			Input.keyDown = KeyCode.None;
		}
		else if (word[0] == "wait" && word.Length == 2 && Number(word[1], out float seconds))
			for (int i = 0; i < Math.Round(seconds / Frame); i++)
				PlayerLoop.Frame(Frame);
		else if (word[0] == "tap" && target != null)
		{
			target.SendMessage("OnMouseDown");
			target.SendMessage("OnMouseUp");
			PlayerLoop.Frame(Frame);
		}
		else if (word[0] == "drag" && target != null && Aim(word, out Vector3 aim))
		{
			// The pointer starts on the object, then jumps to the aim in one step. A drag is
			// therefore a single OnMouseDrag, so DragD moves the object straight to the aim before
			// OnMouseUp runs there.
			Input.mousePosition = target.transform.position;
			target.SendMessage("OnMouseDown");
			Input.mousePosition = aim;
			target.SendMessage("OnMouseDrag");
			target.SendMessage("OnMouseUp");
			PlayerLoop.Frame(Frame);
		}
		else
			Console.WriteLine("? " + line + " (tap NAME, drag NAME ONTO, drag NAME X Y, back, wait SECONDS, look)");
	}

	static bool Number(string text, out float value)
	{
		return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}

	// The pointer's goal for drag NAME ONTO or drag NAME X Y.
	static bool Aim(string[] word, out Vector3 aim)
	{
		GameObject onto = word.Length == 3 ? GameObject.Find(word[2]) : null;
		float x = 0, y = 0;
		bool point = word.Length == 4 && Number(word[2], out x) && Number(word[3], out y);
		aim = onto != null ? onto.transform.position : new Vector3(x, y);
		return onto != null || point;
	}

	static void Look()
	{
		foreach (GameObject g in GameObject.all)
		{
			Vector3 p = g.transform.position;
			string line = g.name + " " + p.x.ToString("F2", CultureInfo.InvariantCulture) + " " + p.y.ToString("F2", CultureInfo.InvariantCulture);
			if (g.transform.parent != null)
				line += " in " + g.transform.parent.gameObject.name;
			if (g.GetComponent<tk2dSprite>() != null)
				line += " alpha " + g.GetComponent<tk2dSprite>().color.a.ToString(CultureInfo.InvariantCulture);
			if (g.GetComponent<tk2dButton>() != null && !g.GetComponent<tk2dButton>().enabled)
				line += " off";
			Console.WriteLine(line);
		}
	}

	static GameObject Make(string name, float x, float y, GameObject parent = null)
	{
		GameObject g = new GameObject(name);
		// The stub's parent setter keeps the world position, so the parent is set first and the
		// local offset after it: BtnYes at -1,-1 under ExitDialog at 10,0 lands at 9,-1.
		g.transform.parent = parent == null ? null : parent.transform;
		g.transform.localPosition = new Vector3(x, y);
		return g;
	}

	static GameObject Button(GameObject g, GameObject target, string message)
	{
		tk2dButton button = g.AddComponent<tk2dButton>();
		button.targetObject = target;
		button.messageName = message;
		return g;
	}

	static void Build(int level)
	{
		if (level == 0)
		{
			GameObject menu = Make("menu", 0, 0);
			menu.AddComponent<mainmenu>();
			TsAdsManager ads = menu.AddComponent<TsAdsManager>();
			ads.PSBannerID = "sample-banner";
			ads.PSInterstitialID = "sample-interstitial";
			ads.PSUnityID = "sample-unity";
			ads.GooglePackage = "com.example.cleanroom";
			ads.GameAccount = AccountName.JalvaNex;
			ads.BannerPosition = AMPosition.Bottom;
			Make("cloud1", -5.62f, 1.7f);
			Make("cloud2", -5.62f, 2.74f);
			Make("cloud3", -5.96f, 2.27f);
			Make("title", -9, 0.25f);
			// The buttons rise from five units below their places, so all three land together.
			Button(Make("play", 2.69f, -5.78f), menu, "play");
			Button(Make("options", 3.83f, -7.05f), menu, "options");
			Button(Make("rate", 1.54f, -7.05f), menu, "rate");
			Make("BgSound", 0, 0).AddComponent<AudioSource>();
			GameObject exit = Make("ExitDialog", 10, 0);
			exit.AddComponent<ExitDialog>();
			Button(Make("BtnYes", -1, -1, exit), exit, "BtnYes");
			Button(Make("BtnNo", 1, -1, exit), exit, "BtnNo");
			Button(Make("BtnRate", 0, -2, exit), exit, "BtnRate");
		}
		else if (level == 5)
		{
			GameObject room = Make("room", 0, 0);
			room.AddComponent<scene1>();
			for (int i = 1; i <= 10; i++)
				Make("w" + i, i - 5.5f, i % 2 == 0 ? 2 : 0.5f);
			Make("cover", 0, 0.6f, Make("dustbin", 3.91f, -1.95f));
			GameObject dialog = Make("dialog", -8, -0.39f);
			dialog.AddComponent<tk2dSprite>();
			Make("brush", 0, 1.2f, dialog);
			Make("pick", -0.04f, -0.08f, dialog).AddComponent<tk2dSprite>();
			Make("sponge", -0.05f, -1.18f, dialog).AddComponent<tk2dSprite>();
			Button(Make("tap", -5, -2.6f), room, "click").AddComponent<tk2dSprite>();
			Make("tail1", -5.2f, 2.6f);
			Make("tail2", -4.8f, 2.6f);
			Make("dust1", -1.5f, -2.2f);
			Make("dust2", 0, -3);
			Make("dust3", 1.5f, -2.2f);
			Make("bucket", 8, -2.21f);
			Make("star1", 0, 1).AddComponent<ParticleSystem>();
			foreach (string name in new[] { "home", "replay", "rate", "next" })
				Button(Make(name, 0, -8), room, name);
		}
	}
}
