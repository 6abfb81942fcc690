/*
 * Plays the endless mode scene from stored prefs and checks kills, coins, the countdown, pause,
 * game over and the continue path. It drives the scene through the taps, waits and Kill and Walk
 * helpers of Play.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EndlessTests : Play
{
	static EndlessMode Endless()
	{
		// TotalZombieKill starts at 7, so the 0 shown after load proves the scene resets it.
		Prefs("GameMod", 2, "FCount", 100, "TotalZombieKill", 7);
		Load("EndlessMode");
		return Cam<EndlessMode>();
	}

	[Fact]
	public void EndlessKillsCountWithTheTimePlayedAndPauseHoldsThem()
	{
		EndlessMode em = Endless();
		Assert.Equal("TotalKill:  0", Text("Total kill"));
		Assert.Equal(0, Pref("TotalZombieKill"));
		Assert.True(em.audio.isPlaying);
		Wait(0.5f);
		Assert.Single(Tagged("Zombie"));
		Assert.Equal(6f, Tagged("Zombie")[0].GetComponent<ZombieAnimation>().ZSpeed);
		Tap("Zombie");
		Assert.Equal("TotalKill:  1", Text("Total kill"));
		Assert.Equal(" 101", Text("Coins"));
		Assert.Equal(1, Pref("TotalZombieKill"));
		Assert.Equal(101, Pref("FCount"));
		// CountDownsec tracks play time and must not move during the one-second pause.
		Assert.InRange(PlayerPrefs.GetFloat("CountDownsec"), 0.5f, 0.6f);
		Tap("PauseBtn");
		Assert.True(Shown("Paused") && Time.timeScale == 0f && em.audio.volume == 0f);
		Wait(1f);
		Assert.InRange(PlayerPrefs.GetFloat("CountDownsec"), 0.5f, 0.6f);
		Tap("ResumeP");
		Assert.True(!Shown("Paused") && Time.timeScale == 1f && em.audio.volume == 1f);
	}

	[Fact]
	public void EndlessGameOverShowsKillsAndTimeAndResumeGivesTheLivesBack()
	{
		EndlessMode em = Endless();
		EndlessZombieColi line = GameObject.Find("Line").GetComponent<EndlessZombieColi>();
		Kill(150);
		Walk(3);
		Assert.False(Shown("Endless game over"));
		Assert.DoesNotContain(line.PlayerOnLife, h => h.activeSelf);
		Wait(0.6f);
		Assert.True(Shown("Endless game over") && !Shown("AllInGameText"));
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(0f, em.audio.volume);
		Assert.Equal("150", Text("Kills"));
		// 150 kills at 0.4 s each take 60 s, so the time must read just over a minute.
		Assert.StartsWith("1:", Text("Time"));
		Tap("Facebook");
		Assert.True(Logged("Facebook: login"));

		// Zombies still alive at game over count as kills on resume: zCount becomes 150 + alive
		// and coins become 100 + 150 + alive.
		int alive = Tagged("Zombie").Count;
		Tap("EndlessResume");
		Assert.True(!Shown("Endless game over") && Shown("AllInGameText"));
		Assert.True(line.PlayerOnLife.All(h => h.activeSelf));
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Logged("AdBuddiz: interstitial"));
		Runtime.Frame();
		Assert.Empty(Tagged("Zombie"));
		Assert.Equal(150 + alive, em.zCount);
		Assert.Equal(250 + alive, Pref("FCount"));
		Wait(0.5f);
		// After the continue, one zombie on the line takes only the first heart.
		Walk(1);
		Assert.False(line.PlayerOnLife[0].activeSelf);
		Assert.True(line.PlayerOnLife[1].activeSelf);

		Open(line.gameOver);
		Tap("MainMenuP");
		Assert.Equal("PauseQuitMenu", Runtime.level);
		Assert.Equal(1f, Time.timeScale);
	}
}
