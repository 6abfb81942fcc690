/*
 * Tests single game scripts in isolation: each builds bare objects, adds one component and steps
 * the runtime by frames or by time. Timed events are bracketed between two waits, so the first
 * assertion is the lower bound and the second the upper one. Level(1) supplies a zombie manager
 * where a component needs one.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

public class ComponentTests : Play
{
	static GameObject Box(string name, Vector3 position, bool trigger = false)
	{
		GameObject go = new GameObject(name);
		go.transform.position = position;
		go.AddComponent<Collider>().isTrigger = trigger;
		return go;
	}

	static GameObject Zombie(_ZombieManager zm, float y)
	{
		// Copies the first zombie prefab at x -20 and z 5, so only the given y differs between
		// copies. ZSpeed is set to 6 so every copy starts from the same speed.
		GameObject z = (GameObject)Object.Instantiate(zm.Zombies[0], new Vector3(-20, y, 5), Quaternion.identity);
		z.GetComponent<ZombieAnimation>().ZSpeed = 6f;
		return z;
	}

	[Fact]
	public void ZombieAnimCyclesTheZombieTextures()
	{
		_ZombieManager zm = Level(1);
		HashSet<Texture> seen = new HashSet<Texture>();
		// Waits briefly before sampling. Across the ten frames that follow, the sixth zombie
		// prefab must show every texture of Zombie6Tex and no other.
		Wait(0.08f);
		for (int i = 0; i < 10; i++)
		{
			Runtime.Frame();
			seen.Add(zm.Zombies[5].renderer.material.mainTexture);
		}
		Assert.Equal(new HashSet<Texture>(Cam<ZombieAnim>().Zombie6Tex), seen);
	}

	[Fact]
	public void ZombieWalksFasterBelowAnotherAndSlowerAboveIt()
	{
		_ZombieManager zm = Level(1);
		GameObject alone = Zombie(zm, -1), below = Zombie(zm, 5), above = Zombie(zm, 10);
		alone.transform.position = new Vector3(-25, -1, 5);
		Runtime.Frame();
		float y = alone.transform.position.y;
		Runtime.Frame();
		// One frame must move the lone zombie up 6 × 0.02 = 0.12, to four decimals.
		Assert.Equal(6f * 0.02f, alone.transform.position.y - y, 4);
		// 7.8 is 6 × 1.3 for the zombie below another; the zombie above drops to 5.5.
		Assert.Equal(7.8f, below.GetComponent<ZombieAnimation>().ZSpeed, 4);
		Assert.Equal(5.5f, above.GetComponent<ZombieAnimation>().ZSpeed, 4);
	}

	[Fact]
	public void ZombieTouchingAWallGoesAfterAboutASecond()
	{
		_ZombieManager zm = Level(1);
		GameObject zombie = Zombie(zm, 10);
		// Speed 0 keeps the zombie on the wall trigger for the whole wait.
		zombie.GetComponent<ZombieAnimation>().ZSpeed = 0f;
		Box("Wall", zombie.transform.position, true).tag = "wall";
		Runtime.Frame();
		// Removal must fall between 1.05 and 1.15 seconds after the contact frame.
		Wait(1.05f);
		Assert.Contains(zombie, Runtime.scene);
		Wait(0.1f);
		Assert.DoesNotContain(zombie, Runtime.scene);
	}

	[Fact]
	public void CoinDriftsUpAndGoesAbove15()
	{
		GameObject coin = new GameObject("Coin");
		coin.transform.position = new Vector3(0, 14, 0);
		coin.transform.rotation = Quaternion.Euler(90, 0, 0);
		coin.AddComponent<CoinScript>();
		// Starting at y 14, the coin must be between 14.3 and 14.6 after 0.1 s and removed by 0.3
		// s.
		Wait(0.1f);
		Assert.InRange(coin.transform.position.y, 14.3f, 14.6f);
		Wait(0.2f);
		Assert.DoesNotContain(coin, Runtime.scene);
	}

	[Fact]
	public void ParticleGoesAfterThreeSeconds()
	{
		GameObject particle = new GameObject("Particle");
		particle.AddComponent<ZomPartical>();
		Wait(2.95f);
		Assert.Contains(particle, Runtime.scene);
		Wait(0.1f);
		Assert.DoesNotContain(particle, Runtime.scene);
	}

	[Fact]
	public void DestroyObjExplodesAndRemovesExp()
	{
		DestroyObj mine = Box("Mine", new Vector3(), true).AddComponent<DestroyObj>();
		mine.explosion = Runtime.Prefab(new GameObject("Explosion"));
		// exp points at the mine itself, so the mine is what goes after the explosion: it is still
		// there at 0.45 s and gone by 0.55 s. The frame before the walker arrives lets the mine
		// start first.
		mine.exp = mine.gameObject;
		Runtime.Frame();
		Box("Walker", new Vector3());
		Runtime.Frame();
		Assert.True(Shown("Explosion"));
		Wait(0.45f);
		Assert.True(Shown("Mine"));
		Wait(0.1f);
		Assert.False(Shown("Mine"));
	}

	[Fact]
	public void DestroyOtherObjRemovesOnlyTheBoy()
	{
		Box("Catcher", new Vector3(), true).AddComponent<DestroyOtherObj>();
		Runtime.Frame();
		Box("Boy", new Vector3()).tag = "boy";
		Box("Other", new Vector3());
		Runtime.Frame();
		Assert.False(Shown("Boy"));
		Assert.True(Shown("Other"));
		Assert.True(Logged("value"));
	}

	[Fact]
	public void UIViewportFitsTheCameraBetweenItsMarkers()
	{
		Load("PauseQuitMenu");
		UIViewport viewport = new GameObject("UI camera").AddComponent<UIViewport>();
		Camera cam = viewport.gameObject.AddComponent<Camera>();
		(viewport.topLeft = new GameObject("Top left").transform).position = new Vector3(-10, 20, 0);
		(viewport.bottomRight = new GameObject("Bottom right").transform).position = new Vector3(10, 5, 0);
		// With markers at (-10, 20) and (10, 5) and fullSize 2, the camera rect must be (0.35,
		// 0.25, 0.3, 0.375). The expected size, 0.75, is fullSize times that height.
		viewport.fullSize = 2f;
		Runtime.Frame();
		Assert.Equal(0.35f, cam.rect.x, 4);
		Assert.Equal(0.25f, cam.rect.y, 4);
		Assert.Equal(0.3f, cam.rect.width, 4);
		Assert.Equal(0.375f, cam.rect.height, 4);
		Assert.Equal(0.75f, cam.orthographicSize, 4);
	}

	[Fact]
	public void LevelManagerCountsASpawnWhenItsTimerRunsOut()
	{
		Level(1);
		_LevelManager lm = new GameObject("Level manager").AddComponent<_LevelManager>();
		Runtime.Frame();
		// zCounter is private, so it is read by reflection. 24 calls must leave it at 0, and the
		// 26th must have raised it to 1.
		FieldInfo counter = typeof(_LevelManager).GetField("zCounter", BindingFlags.Instance | BindingFlags.NonPublic);
		for (int i = 0; i < 24; i++) lm.GamePlayZombieProgression();
		Assert.Equal(0, counter.GetValue(lm));
		lm.GamePlayZombieProgression();
		lm.GamePlayZombieProgression();
		Assert.Equal(1, counter.GetValue(lm));
	}
}
