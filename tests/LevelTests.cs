/*
 * Plays the level scene at a chosen level number and checks its start state, level bands,
 * spawning, tap kills, weapons, hearts, the baby and each end panel with its buttons. Every level
 * loads the same "Level 1" scene, and the LevelNumber pref picks the level. Timed events are
 * bracketed between two waits, and weapon and coin results are read back from PlayerPrefs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Play
{
	[Fact]
	public void LevelStartsWithItsTextsTargetAndWeapons()
	{
		Level(1);
		Prefs("BombWeaponCount", 0);
		// The scene is loaded again so that it reads the bomb count of 0 set after the first load.
		Load("Level 1");
		Assert.Equal("Level:  1", Text("Level"));
		Assert.Equal("TargetKill: 35", Text("Target"));
		Assert.Equal("0:40", Text("Time"));
		Assert.Equal("X0", Text("Bombs"));
		Assert.Equal("X3", Text("Lasers"));
		Assert.True(Shown("No bomb") && !Shown("BombWeapon") && Shown("LaserWeapon"));
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void LevelsSixToTwentyOpenPausedOnTheBabyAlert()
	{
		// Levels 6 to 20 start with the clock stopped until the alert is closed.
		_ZombieManager zm = Level(6);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Shown("Do not tap the baby!") && !Shown("AllInGameText"));
		Tap("OkPlayBtn");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(!Shown("Do not tap the baby!") && Shown("AllInGameText"));
	}

	// Time (one frame gone), background and zombie speed by level band.
	[Theory]
	[InlineData(5, "0:40", 0, 10f)]
	[InlineData(8, "0:60", 1, 13f)]
	[InlineData(9, "0:60", 1, 12f)]
	[InlineData(11, "1:10", 2, 12f)]
	[InlineData(16, "1:30", 3, 13f)]
	[InlineData(21, "1:49", 4, 14f)]
	[InlineData(26, "2:10", 0, 14f)]
	[InlineData(31, "2:30", 1, 14.5f)]
	[InlineData(40, "2:50", 2, 14.5f)]
	public void LevelBandsSetTimeBackgroundAndSpeed(int level, string time, int background, float speed)
	{
		_ZombieManager zm = Level(level);
		Assert.Equal(time, zm.TimeText.text);
		Assert.Same(zm.BGTexture[background], zm.BackGround.renderer.material.mainTexture);
		// Starts the clock directly, since the levels from 6 up open paused.
		Time.timeScale = 1;
		// The first zombie appears between 0.3 and 0.42 s, as ZombiesComeAndATapKillsOne checks.
		Wait(0.42f);
		Assert.Equal(speed, Tagged("Zombie")[0].GetComponent<ZombieAnimation>().ZSpeed);
	}

	[Fact]
	public void ZombiesComeAndATapKillsOne()
	{
		_ZombieManager zm = Level(1);
		Wait(0.3f);
		Assert.Empty(Tagged("Zombie"));
		Wait(0.12f);
		GameObject first = Tagged("Zombie").Single();
		Assert.Equal(8, first.layer);
		Wait(0.4f);
		// A second zombie must be there by 0.82 s, and the first must have moved up past -1.
		Assert.Equal(2, Tagged("Zombie").Count);
		Assert.True(first.transform.position.y > -1f);
		Tap("Zombie");
		Assert.Single(Tagged("Zombie"));
		// A kill lowers the target, adds one coin to FCount and raises DieCount. The text expected
		// after a kill has two spaces, and the check is exact.
		Assert.Equal("TargetKill:  34", Text("Target"));
		Assert.Equal(101, Pref("FCount"));
		Assert.Equal(1, Pref("DieCount"));
		Assert.True(Shown("Particle"));
	}

	[Fact]
	public void EighteenthKillBringsTheScarySkeleton()
	{
		Level(1);
		Kill(17);
		// Nothing vibrates during the first 17 kills; the 18th shows the skeleton and vibrates.
		Assert.False(Logged("Handheld.Vibrate"));
		Kill(1);
		Assert.True(Shown("Scary skeleton"));
		Assert.True(Logged("Handheld.Vibrate"));
	}

	[Fact]
	public void LaserClearsTheFieldWithoutCountingAndRunsOut()
	{
		Level(1);
		Prefs("LaserWeaponCount", 1);
		Wait(1f);
		Tap("LaserWeapon");
		Runtime.Frame();
		Assert.Empty(Tagged("Zombie"));
		Assert.Equal(0, Pref("LaserWeaponCount"));
		// Laser kills give no coins and leave the target at 35.
		Assert.Equal(100, Pref("FCount"));
		Assert.Equal("TargetKill: 35", Text("Target"));
		Assert.True(Shown("No laser") && !Shown("LaserWeapon"));
	}

	[Fact]
	public void BombKillsTheZombiesItTouchesAndCountsThem()
	{
		Level(1);
		// By 0.9 s two zombies are up, so the bomb's two kills give DieCount 2, FCount 102 and
		// target 33, with one bomb used.
		Wait(0.9f);
		Tap("BombWeapon");
		Runtime.Frame();
		Assert.Empty(Tagged("Zombie"));
		Assert.Equal(2, Pref("BombWeaponCount"));
		Assert.Equal(2, Pref("DieCount"));
		Assert.Equal(102, Pref("FCount"));
		Assert.Equal("TargetKill:  33", Text("Target"));
	}

	[Fact]
	public void ZombiesOnTheLineCostHeartsUntilGameOver()
	{
		_ZombieManager zm = Level(1);
		_ZombieCollision line = GameObject.Find("Line").GetComponent<_ZombieCollision>();
		Walk(1);
		// One zombie on the line brings zombieOutCount to 2. A tap on HorrerScreen brings it back
		// to 3, and a second tap leaves it at 3.
		Assert.Equal(2, Pref("zombieOutCount"));
		Assert.False(line.HealthOn[0].activeSelf);
		Tap("HorrerScreen");
		Assert.Equal(3, Pref("zombieOutCount"));
		Assert.True(line.HealthOn[0].activeSelf);
		Tap("HorrerScreen");
		Assert.Equal(3, Pref("zombieOutCount"));
		Walk(3);
		Assert.False(Shown("Game over"));
		Assert.Equal(3, Pref("zombieOutCount"));
		// Game over is not shown right after the third zombie reaches the line, but it is within
		// 0.6 s, with the music muted.
		Wait(0.6f);
		Assert.True(Shown("Game over") && !Shown("AllInGameText"));
		Assert.Equal(0f, zm.audio.volume);
	}

	[Fact]
	public void TappingTheBabyEndsTheGame()
	{
		Level(6);
		Tap("OkPlayBtn");
		Kill(5);
		Assert.Empty(Tagged("NonZombie"));
		// The baby appears only after the sixth kill.
		Kill(1);
		GameObject baby = Tagged("NonZombie").Single();
		baby.transform.position = new Vector3(-15, 10, 5);
		Tap("NonZombie");
		Assert.True(Shown("Baby die image") && !Shown("AllInGameText"));
		// Game over replaces the baby image between 2.9 and 3.1 s after the tap.
		Wait(2.9f);
		Assert.False(Shown("Game over"));
		Wait(0.2f);
		Assert.True(Shown("Game over") && !Shown("Baby die image"));
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void ReachingTheTargetCompletesTheLevelAndNextUnlocksTheNext()
	{
		Level(1);
		Kill(35);
		// 35 kills reach the target, and the panel comes between 2.9 and 3.1 s later. Next reloads
		// the same scene with level 2 stored and unlocked.
		Wait(2.9f);
		Assert.False(Shown("Level complete"));
		Wait(0.2f);
		Assert.True(Shown("Level complete"));
		Assert.Equal(0f, Time.timeScale);
		Tap("NextClick");
		Assert.Equal("Level 1", Runtime.level);
		Assert.Equal(2, Pref("LevelNumber"));
		Assert.Equal(2, Pref("LevelsUnlocked"));
	}

	// Next and Main menu unlock only from the highest unlocked level; level 40 ends on its own panel.
	[Fact]
	public void UnlockRuleAndTheLastLevel()
	{
		_ZombieManager zm = Level(1);
		Prefs("LevelsUnlocked", 3);
		Open(zm.levelComplete);
		Tap("NextClick");
		Assert.Equal(1, Pref("LevelNumber"));
		Assert.Equal(3, Pref("LevelsUnlocked"));

		zm = Level(4);
		Open(zm.levelComplete);
		Tap("MainMenuP");
		Assert.Equal(5, Pref("LevelNumber"));
		Assert.Equal(5, Pref("LevelsUnlocked"));
		Assert.Equal("PauseQuitMenu", Runtime.level);

		zm = Level(40);
		// 229 deaths plus one kill reach the level-40 target. This shows the last panel and keeps
		// LevelsUnlocked at 40.
		zm.zombieDieCount = 229;
		Kill(1);
		Wait(3.1f);
		Assert.True(Shown("All levels complete") && !Shown("Level complete"));
		Assert.Equal(40, Pref("LevelsUnlocked"));
		Tap("MainMenuP");
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void TimeUpShowsItsPanelAndRetryReloads()
	{
		Level(1);
		// With the line off, zombies cannot cost hearts, so only the 0:40 clock ends the level;
		// the panel comes between 40.5 and 41.5 s.
		GameObject.Find("Line").SetActive(false);
		Wait(40.5f);
		Assert.False(Shown("Time up"));
		Wait(1f);
		Assert.True(Shown("Time up"));
		Assert.Equal(0f, Time.timeScale);
		Tap("ResumeP");
		Assert.Equal("Level 1", Runtime.level);
		Assert.Equal(1f, Time.timeScale);
		Runtime.Frame();
		// Stops the clock and opens the time-up panel of the reloaded scene to test its main menu
		// button.
		Time.timeScale = 0;
		Open(Cam<_ZombieManager>().MsgofTimeUp);
		Tap("MainMenuP");
		Assert.Equal("PauseQuitMenu", Runtime.level);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void PauseFreezesTheGameUntilResume()
	{
		_ZombieManager zm = Level(1);
		Wait(0.5f);
		Tap("PauseBtn");
		Assert.True(Shown("Paused") && !Shown("AllInGameText"));
		Assert.Equal(0f, zm.audio.volume);
		GameObject zombie = Tagged("Zombie")[0];
		float y = zombie.transform.position.y;
		Wait(1f);
		// While paused, the zombie does not move and no new one spawns.
		Assert.Equal(y, zombie.transform.position.y);
		Assert.Single(Tagged("Zombie"));
		Tap("ResumeP");
		Assert.True(!Shown("Paused") && Shown("AllInGameText"));
		Assert.Equal(1f, zm.audio.volume);
		Wait(0.1f);
		Assert.True(zombie.transform.position.y > y);
		Tap("PauseBtn");
		Tap("ShopP");
		Assert.Equal("ShopMenu", Runtime.level);
		// Leaving for the shop from pause must restore the time scale.
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void GameOverPanelContinuesOrGoesBackToTheMenu()
	{
		_ZombieManager zm = Level(1);
		Walk(3);
		Wait(0.6f);
		Assert.Equal(0f, Time.timeScale);
		Tap("GameOverResume");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(!Shown("Game over") && Shown("AllInGameText"));
		Assert.True(Logged("AdBuddiz: interstitial"));
		Runtime.Frame();
		// Continue clears the field. One zombie on the line afterwards leaves zombieOutCount at 2,
		// so the hearts were restored.
		Assert.Empty(Tagged("Zombie"));
		Wait(0.5f);
		Walk(1);
		Assert.Equal(2, Pref("zombieOutCount"));

		Open(zm.GameOver);
		Prefs("FCount", 500);
		Tap("MainMenuP");
		Assert.Equal("PauseQuitMenu", Runtime.level);
		// Main menu from game over sets FCount back to 100 and sets ShowChartBoost to 1.
		Assert.Equal(100, Pref("FCount"));
		Assert.Equal(1, Pref("ShowChartBoost"));

		zm = Level(1);
		Open(zm.GameOver);
		Tap("GameOverRestart");
		Assert.Equal("Level 1", Runtime.level);
		Assert.Equal(1f, Time.timeScale);
		Open(Cam<_ZombieManager>().GameOver);
		Tap("ShopP");
		Assert.Equal("ShopMenu", Runtime.level);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void EscapeQuitsAndTakesTheSessionCoinsOff()
	{
		Prefs("TCount", 5);
		Level(1);
		Runtime.Press(KeyCode.Escape);
		Assert.True(Runtime.quit);
		// Quitting takes TCount off FCount, 100 - 5 = 95, then clears TCount.
		Assert.Equal(95, Pref("FCount"));
		Assert.Equal(0, Pref("TCount"));
	}
}
