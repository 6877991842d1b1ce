/*
 * Drives the example game through Host as the console does: it taps object paths, then checks
 * levels, shown objects, colliders and sounds. xUnit builds a fresh JobTests for each test, so the
 * constructor resets the static state the game shares (scene roots and script counters) and then
 * loads the first level. Host.Tap settles, so asserts after it see every coroutine finished unless
 * a test calls Engine directly.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Each test starts the game afresh from the example's levels and taps as a user would.
public class JobTests
{
	public JobTests()
	{
		// LoadLevel drops only objects not kept by DontDestroyOnLoad, so without this, kept
		// objects from an earlier test would stay as roots.
		Engine.roots.Clear();
		// Static fields keep their values across test instances, so each counter goes back to its
		// starting value before main is built.
		click_traiphai.nextnumber = 1;
		click_traiphai2.nextnumber = 1;
		click_traiphai2.number = 0;
		Host.Start();
	}

	/// <summary>
	/// Resolve returns null for a missing path, so this throws rather than returning false. It
	/// reads activeSelf alone, not whether the parents are active.
	/// </summary>
	private static bool Shown(string path) => Host.Resolve(path).activeSelf;

	/// <summary>
	/// Only objects made by Host.Tappable have a Collider2D; on any other path collider2D is null
	/// and this throws.
	/// </summary>
	private static bool Tappable(string path) => Host.Resolve(path).collider2D.enabled;

	/// <summary>
	/// Gives the direct children in creation order, so the arrays compare by order. In main1, hien
	/// gets khung, phai, trai, ao, quan and mu in that order, which gives khung, phai, trai, ao
	/// when ao is the only category shown.
	/// </summary>
	private static string[] ShownChildren(string path) => Host.Resolve(path).transform.Cast<Transform>().Where(t => t.gameObject.activeSelf).Select(t => t.name).ToArray();

	[Fact]
	public void LevelButtonsCarryTheKeptObjects()
	{
		Assert.True(Host.Tap("play"));
		Assert.Equal("main1", Application.loadedLevelName);
		Assert.True(Shown("butt/replay") && Shown("nhacnen"));
		Host.Tap("next");
		Assert.Equal("main2", Application.loadedLevelName);
		Assert.Equal(new Vector3(0.15f, -0.18f, 0f), Host.Resolve("char_mocsau").transform.position);
		Host.Tap("next2");
		Assert.Equal("main3", Application.loadedLevelName);
		Assert.True(Shown("char_mocsau") && Shown("char_mocsau1"));
		Host.Tap("butt/replay");
		Assert.Equal("main", Application.loadedLevelName);
		Assert.Null(Host.Resolve("char_mocsau"));
		Assert.Null(Host.Resolve("char_mocsau1"));
		Assert.True(Shown("play"));
	}

	[Fact]
	public void IconOpensItsOwnPanel()
	{
		Host.Tap("play");
		Host.Tap("next");
		Assert.True(Host.Tap("click/qua1"));
		Assert.Equal(new[] { "khung", "qua1" }, ShownChildren("hien"));
		Assert.True(Shown("hien"));
		Assert.Empty(ShownChildren("sao"));
		// False means Engine.Tap found qua2 inactive in its hierarchy or its collider off.
		Assert.False(Host.Tap("click/qua2"));
		Assert.True(Host.Resolve("aaaa").transform.audio.isPlaying);
	}

	[Fact]
	public void CategoryIconOpensTheWardrobe()
	{
		Host.Tap("play");
		Assert.True(Host.Tap("icon/lan1/ao"));
		Assert.True(Shown("hien"));
		Assert.Equal(new[] { "khung", "phai", "trai", "ao" }, ShownChildren("hien"));
		Assert.False(Shown("sao/lungtung"));
		Assert.False(Tappable("icon/lan1/ao") || Tappable("icon/lan2/quan"));
		Assert.True(Host.Resolve("aaaa").transform.audio.isPlaying);
	}

	[Fact]
	public void ArrowsFlipTheVariantsAroundBothEnds()
	{
		Host.Tap("play");
		Host.Tap("icon/lan1/ao");
		Host.Tap("hien/trai");
		Assert.Equal(new[] { "ao_4" }, ShownChildren("hien/khung/ao"));
		Host.Tap("hien/phai");
		Assert.Equal(new[] { "ao_1" }, ShownChildren("hien/khung/ao"));
		Host.Tap("hien/trai");
		Host.Tap("hien/khung/ao/ao_4");
		Host.Tap("trai");
		Host.Tap("icon/lan3/mu");
		Host.Tap("hien/trai");
		Assert.Equal(new[] { "mu_2" }, ShownChildren("hien/khung/mu"));
	}

	[Fact]
	public void ChosenItemIsPutOn()
	{
		Host.Tap("play");
		Host.Tap("icon/lan1/ao");
		Host.Tap("hien/phai");
		Assert.True(Host.Tap("hien/khung/ao/ao_2"));
		Assert.Equal(new[] { "ao" }, ShownChildren("char_mocsau/phukien"));
		Assert.Equal(new[] { "ao_2" }, ShownChildren("char_mocsau/phukien/ao"));
		Assert.True(Shown("sao/lungtung"));
		Assert.True(Host.Resolve("bbbb").transform.audio.isPlaying);
		Assert.False(Shown("hien"));
		Assert.True(Tappable("icon/lan1/ao"));
	}

	[Fact]
	public void CloseButtonClosesThePanelAfterItsWait()
	{
		Host.Tap("play");
		Host.Tap("icon/lan1/ao");
		// Engine.Tap skips Host's settling, and one Update resumes only coroutines whose wait is
		// over, so khung is checked while a longer wait is still pending.
		Assert.True(Engine.Tap(Host.Resolve("hien/khung/thoat")));
		Engine.Update();
		Assert.True(Shown("hien/khung"));
		Host.Settle();
		Assert.False(Shown("hien/khung"));
		Assert.Empty(ShownChildren("hien/khung"));
		Assert.True(Tappable("icon/lan1/ao"));
	}

	[Fact]
	public void ArrowsPageTheIconsAroundBothEnds()
	{
		Host.Tap("play");
		Host.Tap("trai");
		Assert.Equal(new[] { "lan3" }, ShownChildren("icon"));
		Host.Tap("phai");
		Assert.Equal(new[] { "lan1" }, ShownChildren("icon"));
	}

	[Fact]
	public void CategoryIconSetsItsVariantCountAndOtherNamesKeepIt()
	{
		Host.Tap("play");
		Host.Tap("icon/lan1/ao");
		Assert.Equal(4, click_traiphai2.number);
		Host.Tap("hien/khung/ao/ao_1");
		Host.Tap("phai");
		Host.Tap("icon/lan2/quan");
		Assert.Equal(3, click_traiphai2.number);
		Host.Tap("hien/khung/quan/quan_1");
		Host.Tap("phai");
		Host.Tap("icon/lan3/mu");
		Assert.Equal(2, click_traiphai2.number);
		Host.Tap("hien/khung/mu/mu_1");
		// Resolve matches by name, so after the rename the object is reached by its new path.
		Host.Resolve("icon/lan3/mu").name = "vay";
		Assert.True(Host.Tap("icon/lan3/vay"));
		Assert.Equal(2, click_traiphai2.number);
		Assert.Equal("vay", click_traiphai2.iconName);
	}

	[Fact]
	public void ReplayUnderAnotherNameDoesNothing()
	{
		Host.Resolve("butt/replay").name = "back";
		Assert.True(Host.Tap("butt/back"));
		Assert.Equal("main", Application.loadedLevelName);
		Assert.True(Shown("butt") && Shown("nhacnen"));
	}
}
