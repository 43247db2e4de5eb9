/*
 * Plays each feature of the game end to end on top of GameTest, which starts every test on the
 * title with saved progress cleared and the console captured. Tests drive the scenes by tapping
 * named objects and check the place number, saved flags, the scene text and the printed sound or
 * ad lines. Printed() is called just before an action whose output matters, so that earlier lines
 * cannot match. Delayed steps are checked with Engine.Run, split into 0.9 and then 0.2 seconds
 * around the one-second mark.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One short test for each thing the game offers, played through the example's scenes.
/// </summary>
public class JobTests : GameTest
{
	[Fact]
	public void StartRequestsTheBannerAndOpensTheTitleKeepingAdmobAndSound()
	{
		// The banner request is printed by Scenes.Start in the base constructor, so the first
		// Printed() already holds it without any tap.
		Assert.Contains("ads: Banner banner requested at Bottom", Printed());
		Assert.NotNull(GameObject.Find("StartBtn"));
		Tap("StartBtn");
		// Both the Admob object and the sound controller must still exist after the title gives
		// way to the game scene.
		Assert.NotNull(GameObject.Find("Admob"));
		Assert.NotNull(SoundController.Instance);
	}

	[Fact]
	public void TitleFitsTheCameraAndStartsAfterOneSecond()
	{
		Assert.Equal(693.33f, Camera.main.orthographicSize, 0.01f);
		// The button is clicked directly so the delay can be watched: the title is still shown
		// after 0.9 seconds, and the game is at place 0 after another 0.2.
		GameObject.Find("StartBtn").GetComponent<Button>().Click();
		Assert.Contains("sound: button", Printed());
		Engine.Run(0.9f);
		Assert.NotNull(GameObject.Find("StartBtn"));
		Engine.Run(0.2f);
		Assert.Equal(0, Place);
	}

	[Fact]
	public void GameSceneShowsPlaceZeroAndTheMoveButtonsMove()
	{
		Tap("StartBtn");
		// Exactly one placeObjects must exist, because Place reads it from the parent's name after
		// its fifth character; a parent named place12 gives 12.
		Assert.Single(Scenes.Look().Split('\n'), line => line.Trim() == "placeObjects");
		Assert.Equal(0, Place);
		Tap("MoveRight");
		Assert.Equal(1, Place);
		Tap("view20", "MoveBack");
		Assert.Equal(1, Place);
		Tap("MoveLeft", "MoveLeft");
		Assert.Equal(3, Place);
	}

	[Fact]
	public void ALockedDoorPlaysDonotopenUntilItsFlagIsSet()
	{
		Tap("StartBtn", "door", "MoveLeft");
		Assert.Equal(4, Place);
		// Drops earlier output so that only the locked door's sound is checked.
		Printed();
		Tap("door");
		Assert.Contains("sound: donotopen1", Printed());
		Assert.Equal(4, Place);
		// Setting flag 28 directly, with no item used, is enough for the same tap to lead to place
		// 8.
		SetFlag(28, 1);
		Tap("door");
		Assert.Equal(8, Place);
	}

	[Fact]
	public void PickingUpFillsTheFirstFreeBoxAndUsingEmptiesIt()
	{
		// The spot at place 21 gives item 1, which lands in box0, the first free box.
		Tap("StartBtn", "view21", "spot");
		Assert.True(Shows("box0: item1"));
		Tap("box0");
		Assert.Equal(1, Items.selectedItemNo);
		// Tapping doorTag at place 28 with item 1 selected sets flag 28 and takes item 1 out of
		// every box.
		MoveTo(28);
		Tap("doorTag");
		Assert.Equal(1, Flag(28));
		Assert.False(Shows("item1"));
	}

	[Fact]
	public void ProgressSurvivesTheTitleAndANewStartUntilRestart()
	{
		Tap("StartBtn", "view21", "spot", "MenuBtn", "ToTitle", "StartBtn");
		Assert.Equal(1, Flag(21));
		Assert.True(Shows("box0: item1"));
		// A second Scenes.Start, as on a relaunch, reads the saved state back: place 21 shows its
		// changed look and item 1 is still in box0.
		Scenes.Start();
		Tap("StartBtn", "view21");
		Assert.True(Shows("place21-diff0"));
		Assert.True(Shows("box0: item1"));
		// Only RestartBtn on the title clears flag 21 and empties the boxes.
		Tap("MenuBtn", "ToTitle", "RestartBtn");
		Assert.Equal(0, Flag(21));
		Assert.False(Shows("item1"));
	}

	[Fact]
	public void PcKeypadRightCodeSetsFlag26AndShowsDoorImage1()
	{
		// Entering 3, 8, 5 and then enter on the keypad solves it, closes the dialog and leaves
		// the game at place 26.
		Tap("StartBtn", "MoveLeft", "bed", "pc", "key3", "key8", "key5", "enter");
		Assert.Equal(1, Flag(26));
		Assert.True(Shows("DoorOpenImg: door1"));
		Assert.Null(GameObject.Find("PcDialog"));
		Assert.Equal(26, Place);
	}

	[Fact]
	public void ClockRightDialsSetFlag32AndShowDoorImage3()
	{
		Tap("StartBtn");
		MoveTo(9);
		// One tap on dial0 and three on dial2 set the clock right.
		Tap("copier", "clock", "dial0");
		Tap("dial2", 3);
		Assert.Equal(1, Flag(32));
		Assert.Null(GameObject.Find("ClockDialog"));
		Assert.True(Shows("DoorOpenImg: door3"));
		Assert.Equal(32, Place);
	}

	[Fact]
	public void RemoteControlRightSixSetFlag33To3()
	{
		Tap("StartBtn");
		// Flag 33 at 2 is the state in which the notebook opens the remote.
		SetFlag(33, 2);
		MoveTo(33);
		Tap("notebook", "rcUp", "rcUp", "rcDown", "rcDown", "rcLeft", "rcRight");
		Assert.Equal(3, Flag(33));
		Assert.True(Shows("DoorOpenImg: door4"));
		Assert.Null(GameObject.Find("RcConDialog"));
	}

	[Fact]
	public void DartsThreeRightThrowsThenItem10()
	{
		Tap("StartBtn");
		// itemGet puts item 3 straight into a box, without a pickup.
		Items.itemGet(3);
		MoveTo(25);
		Select(3);
		Tap("board");
		Assert.True(Shows("header0: throw1-now"));
		// Each throw is a number of taps on number, then on ring, then throw. For the first throw,
		// two number taps from 1 give 3, and with one ring tap this sets flag 25 to 1 and uses up
		// item 3.
		Tap("number", 2);
		Tap("ring", "throw");
		Assert.Equal(1, Flag(25));
		Assert.False(Shows("item3"));
		Tap("board");
		Assert.True(Shows("header1: throw2-now"));
		Tap("number", 6);
		Tap("ring", 2);
		Tap("throw", "board");
		Tap("number", 4);
		Tap("throw");
		Assert.Equal(3, Flag(25));
		// Once flag 25 is 3 after three right throws, one board tap changes the look and the next
		// gives item 10, leaving the flag at 5.
		Tap("board");
		Assert.True(Shows("place25-diff4"));
		Tap("board");
		Assert.True(Shows("item10"));
		Assert.Equal(5, Flag(25));
	}

	[Fact]
	public void Place30RightTagsSetItsFlagAndMoveTo36()
	{
		Tap("StartBtn");
		MoveTo(30);
		Tap("tag0", 2);
		Tap("tag1", 5);
		Tap("tag2", 8);
		Printed();
		// Clicked directly so that the one-second wait before moving to place 36 can be seen.
		GameObject.Find("tag3").GetComponent<Button>().Click();
		Assert.Equal(1, Flag(30));
		Assert.Contains("sound: correct2", Printed());
		Engine.Run(0.9f);
		Assert.Equal(30, Place);
		Engine.Run(0.2f);
		Assert.Equal(36, Place);
	}

	[Fact]
	public void DoorOpenOverlayDisablesTheMoveButtonsUntilClosed()
	{
		Tap("StartBtn");
		Items.itemGet(1);
		MoveTo(28);
		Select(1);
		Printed();
		// While the door overlay shows, every move button is listed as disabled.
		Tap("doorTag");
		Assert.Contains("sound: correct2", Printed());
		Assert.True(Shows("DoorOpenImg: door0"));
		Assert.True(Shows("OpenText: openText0"));
		Assert.True(Shows("MoveBack (disabled)"));
		// DoorClose hides the overlay and re-enables the buttons, and the game stays at place 28.
		Tap("DoorClose");
		Assert.False(Shows("(disabled)"));
		Assert.False(Shows("DoorOpenImg"));
		Assert.Equal(28, Place);
	}

	[Fact]
	public void Item10OnTheLockEndsTheGame()
	{
		Tap("StartBtn");
		Items.itemGet(10);
		MoveTo(19);
		Select(10);
		Printed();
		// Item 10 on the lock at place 19 ends the game. Closing the overlay returns to the title
		// and wipes saved keys, so flag19 reads its default 0 and itemBox0 its default -1.
		Tap("lock");
		Assert.Contains("sound: soundlogo36", Printed());
		Assert.True(Shows("DoorOpenImg: door5"));
		Tap("DoorClose");
		Assert.NotNull(GameObject.Find("StartBtn"));
		Assert.Equal(0, PlayerPrefs.GetInt("flag19", 0));
		Assert.Equal(-1, PlayerPrefs.GetInt("itemBox0", -1));
	}

	[Fact]
	public void MenuOpensClosesAndGoesToTheTitle()
	{
		Tap("StartBtn", "MenuBtn");
		Assert.NotNull(GameObject.Find("MenuDialog"));
		Tap("MenuClose");
		Assert.Null(GameObject.Find("MenuDialog"));
		Tap("MenuBtn", "ToTitle");
		Assert.NotNull(GameObject.Find("StartBtn"));
	}

	[Fact]
	public void SoundPlaysAnEffectByNameOnAnIdleSource()
	{
		Printed();
		SoundController.Instance.PlaySE("cursor2");
		SoundController.Instance.PlaySE("no-such-sound");
		Assert.Equal("sound: cursor2", Printed().Trim());
		// The unknown name prints nothing and starts no source, so exactly one effect source is
		// playing.
		Assert.Equal(1, SoundField<AudioSource[]>("SEsource").Count(source => source.isPlaying));
	}

	[Fact]
	public void EachBannerRequestLoadsANewBottomBanner()
	{
		Printed();
		// Each RequestBanner call adds one request line; the earlier Printed() drops the line from
		// startup.
		AdmobController admob = GameObject.Find("Admob").GetComponent<AdmobController>();
		admob.RequestBanner();
		admob.RequestBanner();
		Assert.Equal(2, Printed().Split('\n').Count(line => line.StartsWith("ads: Banner banner requested at Bottom")));
	}
}
