/*
 * Checks the rules and branches behind the game's features: camera sizing, which move buttons
 * appear, flag-gated doors and views, a full inventory, wrong input to each puzzle, looks restored
 * from saved flags, timed delays, and the sound controller's pool of sources, music and fades.
 * Table-driven tests set a flag, move, tap and compare the resulting place, and their messages
 * name the row that failed. Many tests reach a state by setting flags or handing items over
 * through SetFlag and Items.itemGet, instead of replaying the puzzles that lead up to it.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The rules, branches and error paths that the jobs rest on.
/// </summary>
public class RuleTests : GameTest
{
	[Fact]
	public void TitleCameraHeightNeverGoesBelow960()
	{
		// orthographicSize is half the visible height, so 480 is the 960 floor, and a screen
		// height of 1080 reaches it.
		Screen.height = 1080;
		DisplayController.AdjustCamera();
		Assert.Equal(480f, Camera.main.orthographicSize);
	}

	[Fact]
	public void TitleRestartDeletesEveryKeyAndMoreGamesOnlySounds()
	{
		// The key is written straight into PlayerPrefs before any game starts; after RestartBtn,
		// flag 21 reads 0.
		PlayerPrefs.SetInt("flag21", 1);
		Tap("MoreGamesBtn");
		Assert.Contains("sound: button", Printed());
		Assert.NotNull(GameObject.Find("StartBtn"));
		Tap("RestartBtn");
		Assert.Equal(0, Flag(21));
	}

	[Fact]
	public void MoveButtonsShowOnlyTheSidesWithATarget()
	{
		Tap("StartBtn");
		// Place 0 has no back target, so MoveBack is absent; at place 21 only MoveBack appears.
		Assert.Null(GameObject.Find("MoveBack"));
		Assert.NotNull(GameObject.Find("MoveLeft"));
		Tap("view21");
		Assert.NotNull(GameObject.Find("MoveBack"));
		Assert.Null(GameObject.Find("MoveLeft"));
		Assert.Null(GameObject.Find("MoveRight"));
	}

	[Fact]
	public void MovingToTheShownPlaceRefreshesIt()
	{
		Tap("StartBtn");
		MoveTo(12);
		// Changing flag 33 does not redraw the place already shown; moving to place 12 again does.
		SetFlag(33, 1);
		Assert.False(Shows("place12-diff0"));
		MoveTo(12);
		Assert.True(Shows("place12-diff0"));
	}

	[Fact]
	public void DoorsAndViewsOpenOnlyByTheirFlags()
	{
		Tap("StartBtn");
		// Each row sets flag to value, moves to place, taps, and expects to land on opens. Most
		// come in pairs where one value stays put and the other opens; for example, the door at
		// place 5 stays at 5 with flag 26 at 0 and opens 12 at 1. The bed opens 26 only while flag
		// 26 is 0. The planter at place 8 gives 30 with flag 30 at 0 and 36 at 1, and it stays at
		// 8 once flag 36 is also 1.
		var cases = new (int place, string tap, int flag, int value, int opens)[] {
			(5, "door", 26, 0, 5), (5, "door", 26, 1, 12), (6, "door", 23, 0, 6), (6, "door", 23, 1, 16),
			(13, "view39", 32, 0, 13), (13, "view39", 32, 1, 39), (12, "panel", 33, 3, 12), (12, "panel", 33, 2, 33),
			(3, "bed", 26, 1, 3), (3, "bed", 26, 0, 26), (3, "shelf", 33, 2, 3), (3, "shelf", 33, 3, 27),
			(8, "planter", 30, 0, 30), (8, "planter", 30, 1, 36), (8, "planter", 36, 1, 8),
			(8, "shredder", 31, 2, 8), (8, "shredder", 31, 1, 31), (17, "view38", 38, 2, 17), (17, "view38", 38, 1, 38),
		};
		foreach (var step in cases)
		{
			// Flags are never reset between rows, so later rows see the values left by earlier
			// ones; the third planter row relies on flag 30 still being 1.
			SetFlag(step.flag, step.value);
			MoveTo(step.place);
			Tap(step.tap);
			// The message names the row, since a failing boolean assert reports nothing else.
			Assert.True(step.opens == Place, step.place + " " + step.tap + " with flag " + step.flag + "=" + step.value);
		}
	}

	[Fact]
	public void WithEveryBoxFullNothingIsTakenAndThePlaceKeepsItsState()
	{
		Tap("StartBtn");
		// After eight items, itemGet(9) returns false, so the boxes hold eight.
		foreach (int item in new[] { 0, 2, 3, 4, 5, 6, 7, 8 }) Assert.True(Items.itemGet(item));
		Assert.False(Items.itemGet(9));
		// With no free box the spot at place 21 gives nothing, and its flag and look stay
		// unchanged.
		Tap("view21", "spot");
		Assert.Equal(0, Flag(21));
		Assert.False(Shows("place21-diff0"));
		// The trailing newline keeps item1 from matching item10 in the scene text.
		Assert.False(Shows("item1\n"));
	}

	[Fact]
	public void AWrongItemOnPlace19sLockPlaysDonotopen()
	{
		Tap("StartBtn");
		Items.itemGet(1);
		MoveTo(19);
		// Item 1 is the wrong item for the lock at place 19: it sounds donotopen1 and stays in its
		// box.
		Select(1);
		Printed();
		Tap("lock");
		Assert.Contains("sound: donotopen1", Printed());
		Assert.Equal(0, Flag(19));
		Assert.True(Shows("item1"));
	}

	[Fact]
	public void PlacesRestoreTheirLookFromSavedFlags()
	{
		Tap("StartBtn");
		SetFlag(3, 1);
		SetFlag(28, 1);
		SetFlag(33, 3);
		SetFlag(34, 1);
		SetFlag(38, 2);
		SetFlag(15, 1);
		// Going to the title and starting again makes the flags set above be read back, so each
		// place's look comes from saved state. At place 3, diff4 and diff1 are hidden and diff5,
		// diff2 and diff3 show; flag 27 then hides diff2.
		Tap("MenuBtn", "ToTitle", "StartBtn");
		MoveTo(3);
		Assert.False(Shows("place3-diff4"));
		Assert.True(Shows("place3-diff5"));
		Assert.False(Shows("place3-diff1"));
		Assert.True(Shows("place3-diff2") && Shows("place3-diff3"));
		SetFlag(27, 1);
		MoveTo(3);
		Assert.False(Shows("place3-diff2"));
		MoveTo(12);
		Assert.True(Shows("place12-diff0"));
		MoveTo(17);
		// With flag 38 at 2, place 17 shows only diff2.
		Assert.False(Shows("place17-diff0") || Shows("place17-diff1"));
		Assert.True(Shows("place17-diff2"));
		MoveTo(35);
		Assert.True(Shows("place35-diff0"));
		MoveTo(40);
		Assert.True(Shows("place40-diff0"));
		MoveTo(20);
		// The first reveal tap at place 20 is kept across the trip to place 1, so a single tap
		// after returning gives item 0.
		Tap("spot");
		MoveTo(1);
		MoveTo(20);
		Tap("spot");
		Assert.True(Shows("item0"));
	}

	[Fact]
	public void EnteringPlace19WithItsFlagAt2WipesProgressAndOpensTheTitle()
	{
		Tap("StartBtn");
		SetFlag(19, 2);
		MoveTo(19);
		// Entering place 19 with its flag at 2 returns to the title within 0.1 seconds and wipes
		// saved keys.
		Engine.Run(0.1f);
		Assert.NotNull(GameObject.Find("StartBtn"));
		Assert.Equal(0, PlayerPrefs.GetInt("flag19", 0));
	}

	[Fact]
	public void PcKeypadFourthDigitClearsTheEntryAndAWrongCodeResets()
	{
		Tap("StartBtn", "MoveLeft", "bed", "pc", "key3", "key8", "key5");
		Printed();
		// Only three digits are held. A fourth press sounds incorrect2 and resets the display to
		// 000, a wrong code with enter does the same, and the right code still works afterwards.
		Tap("key5");
		Assert.Contains("sound: incorrect2", Printed());
		Assert.True(Shows("code: 000"));
		Tap("key3", "key8", "key4", "enter");
		Assert.Contains("sound: incorrect2", Printed());
		Assert.True(Shows("code: 000"));
		Assert.Equal(0, Flag(26));
		Tap("key3", "key8", "key5", "enter");
		Assert.Equal(1, Flag(26));
	}

	[Fact]
	public void ClockAndPlace30DialsGoRoundFrom9To0()
	{
		Tap("StartBtn");
		MoveTo(30);
		// Nine taps from plate0 show plate9 and the tenth wraps back to plate0; the clock dials
		// wrap the same way.
		Tap("tag0", 9);
		Assert.True(Shows("diff0: plate9"));
		Tap("tag0");
		Assert.True(Shows("diff0: plate0"));
		MoveTo(32);
		Tap("clock");
		Tap("dial1", 9);
		Assert.True(Shows("dial1: clock9"));
		Tap("dial1");
		Assert.True(Shows("dial1: clock0"));
	}

	[Fact]
	public void ClockLocksItsDialsOnceSolvedAndClosesASecondLater()
	{
		Tap("StartBtn");
		MoveTo(32);
		Tap("clock", "dial0", "dial2", "dial2");
		GameObject.Find("dial2").GetComponent<Button>().Click();
		Assert.True(Shows("dial0: clock1 (disabled)"));
		// Once the clock is solved its dials are disabled, so Click returns false.
		Assert.False(GameObject.Find("dial2").GetComponent<Button>().Click());
		// The dialog is still open after 0.9 seconds and gone after 1.1, leaving the door3 image.
		Engine.Run(0.9f);
		Assert.NotNull(GameObject.Find("ClockDialog"));
		Engine.Run(0.2f);
		Assert.Null(GameObject.Find("ClockDialog"));
		Assert.True(Shows("door3"));
	}

	[Fact]
	public void RemoteControlWrongSixthPressClearsAllSixSlots()
	{
		Tap("StartBtn");
		SetFlag(33, 2);
		MoveTo(33);
		Tap("notebook", "rcUp", "rcUp", "rcDown", "rcDown", "rcLeft");
		Assert.True(Shows("slot4: left"));
		// A wrong sixth press clears all six slots and leaves flag 33 at 2; the full right six
		// afterwards still raise it to 3.
		Tap("rcLeft");
		Assert.False(Shows("slot"));
		Assert.Equal(2, Flag(33));
		Tap("rcUp", "rcUp", "rcDown", "rcDown", "rcLeft", "rcRight");
		Assert.Equal(3, Flag(33));
	}

	[Fact]
	public void DartsWrongPairResetsTheDialsAndTheDialogReopensAtTheSavedThrow()
	{
		Tap("StartBtn");
		Items.itemGet(3);
		MoveTo(25);
		Select(3);
		Tap("board");
		// Three number taps with one ring tap is a wrong pair, so both dials go back to number 1
		// and single, and flag 25 stays 0.
		Tap("number", 3);
		Tap("ring", "throw");
		Assert.True(Shows("number: 1") && Shows("ring: single"));
		Assert.Equal(0, Flag(25));
		// The number wraps at 20: nineteen taps from 1 give 20, and one more gives 1.
		Tap("number", 19);
		Assert.True(Shows("number: 20"));
		Tap("number");
		Assert.True(Shows("number: 1"));
		Tap("number", 2);
		Tap("ring", "throw");
		Assert.Equal(1, Flag(25));
		Tap("MenuBtn", "ToTitle", "StartBtn");
		MoveTo(25);
		// Without item 3 selected the board opens no dialog. With it selected again, the dialog
		// reopens at the second throw because flag 25 was saved at 1.
		Tap("board");
		Assert.Null(GameObject.Find("DartsDialog"));
		Items.itemGet(3);
		Select(3);
		Tap("board");
		Assert.True(Shows("header1: throw2-now"));
		// The first throw's pair is wrong for the second throw, so flag 25 stays 1.
		Tap("number", 2);
		Tap("ring", "throw");
		Assert.Equal(1, Flag(25));
	}

	[Fact]
	public void Place34WrongEightClearAndTapsLockForASecond()
	{
		Tap("StartBtn");
		MoveTo(34);
		Printed();
		// The first hot press plays bath-addwater1 and hides cold for a second: still gone at 0.9
		// seconds, back at 1.1.
		GameObject.Find("hot").GetComponent<Button>().Click();
		Assert.Contains("sound: bath-addwater1", Printed());
		Assert.Null(GameObject.Find("cold"));
		Engine.Run(0.9f);
		Assert.Null(GameObject.Find("cold"));
		Engine.Run(0.2f);
		Assert.NotNull(GameObject.Find("cold"));
		// Seven more hot presses make eight inputs in all; a wrong eight sound incorrect2 and
		// clear every input.
		Tap("hot", 7);
		Assert.Contains("sound: incorrect2", Printed());
		Assert.False(Shows("input0"));
		Tap("hot", "hot", "cold", "hot", "cold", "cold", "hot", "cold");
		Assert.Equal(1, Flag(34));
		Assert.True(Shows("input7: cold-water"));
		Assert.True(Shows("door6"));
	}

	[Fact]
	public void Place23TakesItems765ThenGivesItem3()
	{
		Tap("StartBtn");
		foreach (int item in new[] { 7, 6, 5 }) Items.itemGet(item);
		MoveTo(23);
		Tap("item");
		Assert.False(Shows("item3"));
		Select(6);
		// Item 6 in the slots sets flag 101; with 7 and 5 in too, flags 100 and 102 are set and
		// flag 23 becomes 1. Tapping item before that gives nothing, and afterwards it gives item
		// 3 into box0.
		Tap("slots");
		Assert.Equal(1, Flag(101));
		Select(7);
		Tap("slots");
		Select(5);
		Tap("slots");
		Assert.True(Flag(100) == 1 && Flag(102) == 1);
		Assert.Equal(1, Flag(23));
		Assert.True(Shows("door2"));
		Tap("DoorClose", "item");
		Assert.True(Shows("box0: item3"));
		Assert.Equal(2, Flag(23));
	}

	[Fact]
	public void Place15SetsItsFlagOnlyWithItem0Selected()
	{
		Tap("StartBtn");
		MoveTo(15);
		// Without item 0, view40 still moves to place 40 but leaves flag 15 at 0. Item 0 sets it
		// to 1, and a later visit with item 4 selected puts it back to 0 and hides diff0.
		Tap("view40");
		Assert.Equal(0, Flag(15));
		Assert.Equal(40, Place);
		Items.itemGet(0);
		Select(0);
		MoveTo(15);
		Tap("view40");
		Assert.Equal(1, Flag(15));
		Assert.True(Shows("place40-diff0"));
		Items.itemGet(4);
		Select(4);
		MoveTo(15);
		Tap("view40");
		Assert.Equal(0, Flag(15));
		Assert.False(Shows("place40-diff0"));
	}

	[Fact]
	public void RevealThenPickUpPlacesGiveTheirItems()
	{
		Tap("StartBtn");
		var cases = new (int place, string tap, int taps, int item)[] {
			(20, "spot", 2, 0), (22, "spot", 2, 2), (38, "bag", 4, 9), (39, "drawer", 2, 8),
		};
		foreach (var step in cases)
		{
			MoveTo(step.place);
			// Each row taps one fewer time than needed and checks that the item is absent, then
			// taps once more; the bag at place 38 needs four taps for item 9.
			Tap(step.tap, step.taps - 1);
			Assert.False(Shows("item" + step.item + "\n"));
			Tap(step.tap);
			Assert.True(Shows("item" + step.item + "\n"), "place " + step.place);
		}
	}

	[Fact]
	public void ItemUsePlacesTakeOnlyTheirItem()
	{
		Tap("StartBtn");
		Items.itemGet(1);
		Items.itemGet(4);
		MoveTo(29);
		Select(1);
		// The keyhole at place 29 ignores item 1 and takes only item 4, setting flag 29.
		Tap("keyhole");
		Assert.Equal(0, Flag(29));
		Select(4);
		Tap("keyhole");
		Assert.Equal(1, Flag(29));
		Assert.True(Shows("place29-diff0"));
		Assert.False(Shows("item4"));
	}

	[Fact]
	public void Place31NeedsItem0ThenGivesItem3()
	{
		Tap("StartBtn");
		MoveTo(31);
		// The spot at place 31 does nothing without item 0. With item 0 selected the flag goes to
		// 1 and then 2, item 3 is given, and item 0 is kept.
		Tap("spot", "spot");
		Assert.Equal(0, Flag(31));
		Items.itemGet(0);
		Select(0);
		Tap("spot");
		Assert.Equal(1, Flag(31));
		Tap("spot");
		Assert.Equal(2, Flag(31));
		Assert.True(Shows("item3"));
		Assert.True(Shows("item0"));
	}

	[Fact]
	public void Place33TakesItem2ThenASecondStepThenOpensTheRemote()
	{
		Tap("StartBtn");
		Items.itemGet(2);
		MoveTo(33);
		// The notebook appears only at flag 33 = 2: item 2 on numbers gives 1, and a second tap
		// gives 2 and hides numbers.
		Assert.Null(GameObject.Find("notebook"));
		Select(2);
		Tap("numbers");
		Assert.Equal(1, Flag(33));
		Assert.False(Shows("item2"));
		Tap("numbers");
		Assert.Equal(2, Flag(33));
		Assert.Null(GameObject.Find("numbers"));
		Tap("notebook");
		Assert.NotNull(GameObject.Find("RcConDialog"));
	}

	[Fact]
	public void DoorOpenOverlayCloseMovesTo26WipesOrMovesTo34ByImage()
	{
		Tap("StartBtn");
		// The overlay image decides what DoorClose does: image 1 moves to place 26, image 6 to
		// place 34, and image 5 wipes saved keys and returns to the title.
		MainUIManager ui = GameObject.Find("MainUI").GetComponent<MainUIManager>();
		ui.ShowDoorOpenImg(1);
		Tap("DoorClose");
		Assert.Equal(26, Place);
		ui.ShowDoorOpenImg(6);
		Tap("DoorClose");
		Assert.Equal(34, Place);
		SetFlag(21, 1);
		ui.ShowDoorOpenImg(5);
		Tap("DoorClose");
		Assert.NotNull(GameObject.Find("StartBtn"));
		Assert.Equal(0, PlayerPrefs.GetInt("flag21", 0));
	}

	[Fact]
	public void SoundDropsAnEffectWhenAllSixteenSourcesAreBusy()
	{
		Printed();
		// With no time passing between calls, sixteen of the seventeen effects print; the last is
		// dropped because every source is busy, and StopSE frees them.
		for (int i = 0; i < 17; i++) SoundController.Instance.PlaySE("cursor2");
		Assert.Equal(16, Printed().Split('\n').Count(line => line == "sound: cursor2"));
		SoundController.Instance.StopSE();
		SoundController.Instance.PlaySE("cursor2");
		Assert.Contains("sound: cursor2", Printed());
	}

	[Fact]
	public void MusicIsNotRestartedAndStopsOrPauses()
	{
		Printed();
		// A second PlayBGM of the track already playing prints nothing. Pause and stop both
		// silence the music source, and PlayBGM after a stop plays again.
		SoundController.Instance.PlayBGM("bgm-game");
		SoundController.Instance.PlayBGM("bgm-game");
		Assert.Equal("sound: bgm-game", Printed().Trim());
		AudioSource music = SoundField<AudioSource>("BGMsource");
		SoundController.Instance.PauseBGM();
		Assert.False(music.isPlaying);
		SoundController.Instance.PlayBGM("bgm-title");
		SoundController.Instance.StopBGM();
		Assert.False(music.isPlaying);
		SoundController.Instance.PlayBGM("bgm-title");
		Assert.True(music.isPlaying);
	}

	[Fact]
	public void MuteAndVolumeTakeEffectOnTheNextFrame()
	{
		SoundController.Instance.volume.Mute = true;
		SoundController.Instance.volume.SE = 0.5f;
		SoundController.Instance.volume.BGM = 0.25f;
		// Source 15 is the last of the sixteen; new settings reach it only after one engine step.
		AudioSource effect = SoundField<AudioSource[]>("SEsource")[15];
		Assert.False(effect.mute);
		Engine.Step(0.05f);
		Assert.True(effect.mute && SoundField<AudioSource>("BGMsource").mute);
		Assert.Equal(0.5f, effect.volume);
		Assert.Equal(0.25f, SoundField<AudioSource>("BGMsource").volume);
	}

	[Fact]
	public void FadeOutSEIsHeardFadingAndEndsAtVolume0Stopped()
	{
		AudioSource source = SoundField<AudioSource[]>("SEsource")[0];
		// A fade over 0.5 seconds on source 0 is near half volume at its midpoint. The 20-step cap
		// stops the loop even if the source never stops, and it should end stopped at volume 0 in
		// fewer than eight steps of 0.05 seconds.
		SoundController.Instance.FadeOutSE("bath-addwater1", 0.5f);
		Assert.Contains("sound: bath-addwater1", Printed());
		Engine.Run(0.25f);
		Assert.InRange(source.volume, 0.4f, 0.6f);
		int frames = 0;
		while (source.isPlaying && frames++ < 20) Engine.Step(0.05f);
		Assert.True(frames < 8);
		Assert.Equal(0f, source.volume);
	}
}
