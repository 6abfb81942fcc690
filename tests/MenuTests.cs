/*
 * Drives the splash, main menu and shop scenes through taps and checks scene changes, stored
 * prefs, sounds and calls to ad and social services, which show up as log lines. Click sounds are
 * counted through the one-shot count of an AudioSource.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void LaunchShowsTheLogosThenTheMenuAndStoresTheFirstStockOnce()
	{
		string file = Path.GetTempFileName();
		// Prefs go to a temporary file so the second launch can read what the first one saved.
		PlayerPrefs.Open(file);
		Load("Splash");
		GUITexture splash = GameObject.Find("Splash").GetComponent<GUITexture>();
		Assert.Equal(new Rect(0, 0, 800, 480), splash.pixelInset);
		Tap("profile");
		Assert.Equal(1, Cam<AudioSource>().oneShots);
		// The licence image is gone by 2.1 s, the splash is gone with Loading shown by 4.1 s, and
		// the menu is loaded by 7.1 s.
		Wait(2.1f);
		Assert.False(GameObject.Find("Licence").GetComponent<GUITexture>().enabled);
		Assert.True(splash.enabled);
		Wait(2f);
		Assert.True(Shown("Loading") && !splash.enabled);
		Wait(3f);
		Assert.Equal("PauseQuitMenu", Runtime.level);
		// A first launch stores 3 bombs, 3 lasers, 100 coins and one unlocked level.
		Assert.Equal(new[] { 3, 3, 100, 1 }, new[] { Pref("BombWeaponCount"), Pref("LaserWeaponCount"), Pref("FCount"), Pref("LevelsUnlocked") });

		Prefs("FCount", 40, "BombWeaponCount", 0);
		PlayerPrefs.Save();
		Runtime.Reset();
		PlayerPrefs.Open(file);
		// The relaunch must keep the saved 40 coins and 0 bombs rather than store the first stock
		// again.
		Load("Splash");
		Assert.Equal(40, Pref("FCount"));
		Assert.Equal(0, Pref("BombWeaponCount"));
		File.Delete(file);
	}

	[Fact]
	public void SoundChoiceIsStoredAndHoldsOnTheNextVisit()
	{
		Load("PauseQuitMenu");
		Assert.True(Cam<AudioSource>().isPlaying);
		Tap("SoundOn");
		// GameSound 1 stops the music and 2 restarts it. Both the choice and the button shown hold
		// across reloads.
		Assert.Equal(1, Pref("GameSound"));
		Assert.False(Cam<AudioSource>().isPlaying);
		Load("PauseQuitMenu");
		Assert.False(Cam<AudioSource>().isPlaying);
		Assert.False(Shown("SoundOn"));
		Tap("SoundOff");
		Assert.Equal(2, Pref("GameSound"));
		Assert.True(Cam<AudioSource>().isPlaying);
		Load("PauseQuitMenu");
		Assert.True(Cam<AudioSource>().isPlaying && Shown("SoundOn") && !Shown("SoundOff"));
	}

	// GameSound 0 (never set) and 2 play the clicks, 1 mutes them.
	[Theory]
	[InlineData(0, 1)]
	[InlineData(1, 0)]
	[InlineData(2, 1)]
	public void ClickSoundFollowsGameSound(int sound, int clicks)
	{
		Prefs("GameSound", sound);
		Load("PauseQuitMenu");
		Tap("newGStart");
		Assert.Equal(clicks, Cam<AudioSource>().oneShots);
	}

	[Fact]
	public void NewGameLoadsAnUnlockedLevelOnly()
	{
		Prefs("LevelsUnlocked", 2);
		Load("PauseQuitMenu");
		Tap("newGStart");
		Assert.Equal(1, Pref("GameMod"));
		Assert.True(Shown("Select a level") && !Shown("Main menu"));
		Tap("backBtn");
		Assert.True(Shown("Main menu") && !Shown("Select a level"));
		Tap("newGStart");
		// A frame lets the level select panel start before its buttons are tapped.
		Runtime.Frame();
		// Level 3 is above LevelsUnlocked 2, so tapping it loads nothing. Level 2 loads the "Level
		// 1" scene with LevelNumber 2.
		Tap("3");
		Assert.Equal("PauseQuitMenu", Runtime.level);
		Tap("2");
		Assert.Equal("Level 1", Runtime.level);
		Assert.Equal(2, Pref("LevelNumber"));
	}

	[Fact]
	public void ShopButtonLoadsTheShop()
	{
		Load("PauseQuitMenu");
		Tap("shopBtn");
		Assert.Equal("ShopMenu", Runtime.level);
	}

	[Fact]
	public void ContinueGoesThroughTheBabyAlertToTheEndlessMode()
	{
		Load("PauseQuitMenu");
		Tap("continue");
		Assert.True(Shown("Do not tap the baby!") && !Shown("Main menu"));
		// The first continue shows the baby alert; the second loads endless mode and sets GameMod
		// to 2.
		Tap("continue");
		Assert.Equal("EndlessMode", Runtime.level);
		Assert.Equal(2, Pref("GameMod"));
	}

	[Fact]
	public void MenuLinksReachTheirServicesAndEscapeQuits()
	{
		Prefs("ShowChartBoost", 1);
		Load("PauseQuitMenu");
		Assert.True(Logged("Chartboost: interstitial"));
		// The stored flag is cleared once the Chartboost ad is shown.
		Assert.Equal(0, Pref("ShowChartBoost"));
		Tap("Facebook");
		Assert.True(Logged("Facebook: login"));
		Tap("Twitter");
		Assert.True(Logged("OpenURL: https://twitter.com/intent/tweet"));
		Tap("MoreGame");
		Assert.True(Logged("Chartboost: more apps"));
		Runtime.Press(KeyCode.Escape);
		Assert.True(Runtime.quit);
	}

	[Fact]
	public void RMobShowsAnAdOnWakeAndOpensItsLink()
	{
		Load("PauseQuitMenu");
		Assert.True(Logged("RevMob: full-screen ad"));
		RMob rmob = GameObject.Find("RMob").GetComponent<RMob>();
		rmob.CreateLink();
		rmob.ShowMoreApps();
		Assert.True(Logged("RevMob: ad link opened"));
	}

	[Fact]
	public void AudioPlayClicksOnEveryTap()
	{
		Load("PauseQuitMenu");
		AudioSource source = GameObject.Find("Click sound").GetComponent<AudioSource>();
		Tap("Twitter");
		Tap("SoundOn");
		// Each tap plays the "click" clip once.
		Assert.Equal(2, source.oneShots);
		Assert.Equal("click", source.lastOneShot.name);
	}

	[Fact]
	public void ShopSellsAWeaponFor300CoinsAfterYes()
	{
		Prefs("FCount", 650, "BombWeaponCount", 3, "LaserWeaponCount", 3);
		Load("ShopMenu");
		Tap("BombWeapon");
		Tap("YesBtn");
		// Each purchase costs 300: 650 - 300 = 350, then 50. No leaves the coins alone.
		Assert.Equal(350, Pref("FCount"));
		Assert.Equal(4, Pref("BombWeaponCount"));
		Assert.Equal("4X", Text("Bombs"));
		Tap("LaserWeapon");
		Tap("NoBtn");
		Assert.Equal(350, Pref("FCount"));
		Tap("LaserWeapon");
		Tap("YesBtn");
		Assert.Equal(50, Pref("FCount"));
		Assert.Equal(4, Pref("LaserWeaponCount"));
		Tap("BackBtn");
		Assert.Equal("PauseQuitMenu", Runtime.level);
	}

	[Fact]
	public void ShopRefusesUnder300CoinsAndASecondYesBuysNothing()
	{
		Prefs("FCount", 299);
		Load("ShopMenu");
		Tap("BombWeapon");
		// With 299 coins, the message replaces the Yes button, and Ok closes it.
		Assert.Contains("enough coins", Text("Message"));
		Assert.False(Shown("YesBtn"));
		Tap("Ok");
		Assert.False(Shown("MsgBox"));
		Assert.True(Shown("Alltext"));

		Prefs("FCount", 700);
		Tap("BombWeapon");
		Tap("LaserWeapon");
		Tap("YesBtn");
		// Choosing the bomb and then the laser buys only the laser, the last choice.
		Assert.Equal(new[] { 400, 0, 1 }, new[] { Pref("FCount"), Pref("BombWeaponCount"), Pref("LaserWeaponCount") });
		ShopMenu shop = Cam<ShopMenu>();
		shop.MsgBox.SetActive(true);
		shop.yesBtn.SetActive(true);
		// Forcing the box and Yes back on buys nothing, so the choice is not kept after a sale.
		Tap("YesBtn");
		Assert.Equal(400, Pref("FCount"));
	}
}
