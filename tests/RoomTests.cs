/*
 * Plays through the level 5 cleaning room with typed commands. The constructor taps play on the
 * menu, and each stage of a round is a reusable command list, run in the order Litter, Brush, Pan,
 * Sponge. Tests check positions and parents, sprite alpha, which objects still carry DragD,
 * GameManager flags and the printed lines.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RoomTests : Game
{
	/// <summary>
	/// Eleven lines: drag w1 dustbin through drag w10 dustbin, then two seconds of frames for the
	/// litter to settle.
	/// </summary>
	static readonly string[] Litter = Enumerable.Range(1, 10).Select(i => "drag w" + i + " dustbin").Append("wait 2").ToArray();
	static readonly string[] Brush = { "tap tap", "wait 1", "drag brush 0 0", "drag brush 1 0" };
	/// <summary>
	/// The pick alternates between a dust pile and the dustbin, taking the piles in the order
	/// dust1, dust2, dust3 that DragD's flag chain follows.
	/// </summary>
	static readonly string[] Pan = { "drag pick dust1", "wait 2", "drag pick dustbin", "wait 1", "drag pick dust2", "wait 2", "drag pick dustbin", "wait 1", "drag pick dust3", "wait 2", "drag pick dustbin", "wait 3" };
	static readonly string[] Sponge = { "drag sponge 0 0", "wait 1", "drag sponge bucket", "drag sponge 0 0", "wait 1", "drag sponge bucket", "drag sponge 0 0", "wait 1", "drag sponge bucket", "wait 2" };

	public RoomTests()
	{
		Run("tap play");
	}

	static bool Has<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>() != null;
	}

	[Fact]
	public void LitterGoesIntoTheDustbinThenTapIsReady()
	{
		// A tap while litter remains is expected to leave the panel at -8, while a dragged item
		// stays where it was dropped.
		Run("tap tap", "drag w1 -2 -1", "wait 2");
		At("w1", -2, -1);
		At("dialog", -8, -0.39f);
		Run(Litter);
		Assert.All(Enumerable.Range(1, 10), i => Assert.Equal("dustbin", Of("w" + i).parent.gameObject.name));
		At("dustbin", 6.07f, -2.38f);
		Assert.Equal(1, GameObject.Find("dialog").GetComponent<tk2dSprite>().color.a);
		Assert.Equal(1, GameObject.Find("tap").GetComponent<tk2dSprite>().color.a);
		Assert.True(GameObject.Find("tap").GetComponent<tk2dButton>().enabled);
	}

	[Fact]
	public void TapBringsThePanelAndTwoBrushStrokesHandOverToThePick()
	{
		Run(Litter);
		Run("tap tap", "wait 1");
		At("dialog", -3.84f, -0.39f);
		Assert.True(GameManager.Instance.v2 && GameManager.Instance.v3);
		Run("drag brush 0 0");
		Assert.False(GameManager.Instance.v2);
		Assert.True(GameManager.Instance.v3);
		Assert.False(Has<DragD>("pick"));
		Run("drag brush 1 0");
		Assert.False(GameManager.Instance.v3);
		Assert.True(Has<DragD>("pick"));
		Assert.False(Has<DragD>("brush"));
	}

	[Fact]
	public void DustPanEmptiesThePilesInTurn()
	{
		Run(Litter);
		Run(Brush);
		// Drops out of turn are expected to change nothing: d1, f2 and d2 stay set, and the full
		// Pan still runs from its start.
		Run("drag pick dustbin", "drag pick dust2", "wait 2");
		Assert.True(GameManager.Instance.d1 && GameManager.Instance.f2 && GameManager.Instance.d2);
		Run(Pan);
		Assert.All(new[] { "dust1", "dust2", "dust3" }, dust => Assert.Equal("dustbin", Of(dust).parent.gameObject.name));
		Assert.Equal(0.5f, GameObject.Find("pick").GetComponent<tk2dSprite>().color.a);
		Assert.False(Has<DragD>("pick"));
		At("dustbin", 5.98f, -2.38f);
		At("bucket", 3.94f, -2.21f);
		Assert.True(Has<DragD>("sponge"));
	}

	[Fact]
	public void SpongeWipesAndDipsThenTheRoundEnds()
	{
		Run(Litter);
		Run(Brush);
		Run(Pan);
		Run("drag sponge bucket");
		Assert.True(GameManager.Instance.h1 && GameManager.Instance.g2);
		// The first two wipe-and-dip cycles print no star1 and leave countr at 0; the third one
		// ends the round.
		Assert.DoesNotContain("star1", Run(Sponge.Take(6).Append("wait 2").ToArray()));
		Assert.Equal(0, GameManager.Instance.countr);
		string end = Run(Sponge.Skip(6).ToArray());
		Assert.Equal(0.5f, GameObject.Find("sponge").GetComponent<tk2dSprite>().color.a);
		Assert.False(Has<DragD>("sponge"));
		At("dialog", -6.77f, -0.31f);
		At("bucket", 6.07f, -2.38f);
		Assert.Contains("star1", end);
		Assert.Equal(1, GameManager.Instance.countr);
		At("next", 3.32f, -2.1f);
	}

	[Fact]
	public void EndButtonsLoadAndRate()
	{
		// The end buttons are tapped while still parked at 0,-8; tap sends its messages wherever
		// the object is.
		Assert.Contains("level 5", Run("tap next"));
		Assert.Contains("level 5", Run("tap replay"));
		Assert.Contains("open market://details?id=com.example.cleanroom", Run("tap rate"));
		Assert.Contains("level 0", Run("tap home"));
		Assert.NotNull(Object.FindObjectOfType<mainmenu>());
	}

	[Fact]
	public void FourthRoundShowsHomeReplayRateAndAnAd()
	{
		for (int round = 1; round < 4; round++)
		{
			Run(Litter);
			Run(Brush);
			Run(Pan);
			Run(Sponge);
			Run("tap next");
		}
		Run(Litter);
		Run(Brush);
		Run(Pan);
		Assert.Contains("unity video sample-unity", Run(Sponge));
		At("home", -0.06f, -0.52f);
		At("replay", -1.27f, -1.77f);
		At("rate", 1.43f, -1.81f);
		// In the fourth round, next stays parked while home, replay and rate move into view.
		At("next", 0, -8);
		Assert.True(GameManager.Instance.ct);
	}
}
