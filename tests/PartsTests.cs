/*
 * Builds single game parts on fresh scenes, drives them with Host.Step or Host.Run, and checks
 * where they move, turn, sound, colour or remove themselves. Each test starts with Launch.Fresh so
 * objects from earlier tests cannot step into its timing. Positions are checked after set spans of
 * run time, so the expected values are speed times elapsed seconds.
 */
using UnityEngine;
using Xunit;

public class PartsTests
{
	[Fact]
	public void ThePusherPlatformTurnsBackPastEachLimit()
	{
		Launch.Fresh();
		GameObject pusher = Launch.Make("Pusher", 0, 0, 0);
		pusher.AddComponent<Rigidbody>();
		trigger platform = pusher.AddComponent<trigger>();
		platform._triggerSpeed = 1;
		platform._mintriggerPosition = -0.5f;
		platform._maxtriggerPosition = 0.5f;
		// Both extremes start at the spawn point 0, so a platform that never moved would fail both
		// range checks.
		float min = 0, max = 0;
		for (int i = 0; i < 180; i++)
		{
			Host.Step();
			min = System.Math.Min(min, pusher.transform.position.z);
			max = System.Math.Max(max, pusher.transform.position.z);
		}
		// Each range lets the platform overshoot its limit by at most 0.03 before it turns back.
		Assert.InRange(min, -0.53f, -0.5f);
		Assert.InRange(max, 0.5f, 0.53f);
	}

	[Fact]
	public void MoversGoAsTheirSpeedsAndIntervalsSay()
	{
		Launch.Fresh();
		BoxControlsAndMovement box = Launch.Make("Box", 0, 0, 0).AddComponent<BoxControlsAndMovement>();
		Transform lift = Launch.Make("Lift", 0, 0, 0).AddComponent<TopAndDown>().transform;
		UpwardDirection sinker = Launch.Make("Sinker", 0, 0, 0).AddComponent<UpwardDirection>();
		sinker._ray = Launch.Make("Ray", 0, 0, 0).transform;
		Host.Run(0.9f);
		// After 0.9 seconds the box is expected at x 0.9, one unit per second, while the lift has
		// risen only 0.045, a rate of 0.05 per second.
		Assert.Equal(0.9f, box.transform.position.x, 2);
		Assert.Equal(0.045f, lift.position.y, 3);
		// With its ray unturned the sinker stays at height 0; only tilting the ray 45 degrees
		// about z makes it sink, by 0.009 over the next second.
		Assert.Equal(0f, sinker.transform.position.y, 4);
		Launch.Turned(sinker._ray, 0, 0, 45);
		Host.Run(1f);
		Assert.InRange(lift.position.y, 0.004f, 0.008f);
		Assert.Equal(-0.009f, sinker.transform.position.y, 3);
		Host.Run(0.2f);
		// By this point the box's speed has become -0.15.
		Assert.Equal(-0.15f, box._speed);
	}

	[Fact]
	public void SpinnersTurnAsTheirSpeedsSay()
	{
		Launch.Fresh();
		Transform rotating = Launch.Make("Rotating", 0, 0, 0).AddComponent<RotateObject>().transform;
		Transform slot = Launch.Make("Slot", 0, 0, 0).AddComponent<RotateSlotInvirnment>().transform;
		GuiRotate circle = Launch.Make("Circle", 0, 0, 0).AddComponent<GuiRotate>();
		ParticleEffectBySelf particle = Launch.Make("Particle", 0, 0, 0).AddComponent<ParticleEffectBySelf>();
		// After 0.5 seconds the expected turns give the rates: 150 degrees means 300 per second
		// about y, 5 means 10 per second about x, -50 means -100 per second about z and 30 means
		// 60 per second about z.
		Host.Run(0.5f);
		Launch.Turned(rotating, 0, 150, 0);
		Launch.Turned(slot, 5, 0, 0);
		Launch.Turned(circle.transform, 0, 0, -50);
		Launch.Turned(particle.transform, 0, 0, 30);
		Assert.Equal(1.1f, particle.transform.localScale.x, 2);
		// With rotation OFF the circle must still read -50 after another 0.5 seconds, so it stops
		// instead of carrying on.
		circle._loadLevelImage = GuiRotate.CanRotate.OFF;
		Host.Run(0.5f);
		Launch.Turned(circle.transform, 0, 0, -50);
	}

	[Fact]
	public void TheParticleFollowsItsWayPointsAndTurnsBackAtTheLast()
	{
		Launch.Fresh();
		WavePointForParticle wave = Launch.Make("Wave", 0, 0, 0).AddComponent<WavePointForParticle>();
		wave._particle = Launch.Make("Particle", 0, 0, 0).transform;
		wave._particle.gameObject.AddComponent<Rigidbody>();
		wave._wavePoint = new Transform[6];
		// The points lie 0.1 apart along x, from 0 to 0.5.
		for (int i = 0; i < 6; i++) wave._wavePoint[i] = Launch.Make("Point" + i, 0.1f * i, 0, 0).transform;
		Host.Run(0.5f);
		// Moving at 0.5 per second, the particle reaches the last point at 0.5 after about one
		// second, so by 1.1 seconds its velocity has flipped to -0.5.
		Assert.Equal(0.5f, wave._particle.rigidbody.velocity.x, 3);
		Host.Run(0.6f);
		Assert.Equal(-0.5f, wave._particle.rigidbody.velocity.x, 3);
	}

	[Fact]
	public void TheShakeMovesItsObjectThenPutsItBackAndRemovesItself()
	{
		Launch.Fresh();
		GameObject camera = Launch.Make("Camera", 1, 1, 0);
		camera.AddComponent<CameraShakeEffect>();
		// After 0.1 seconds the camera is off its start x; by 0.4 seconds it is back at (1, 1) and
		// the shake component is gone.
		Host.Run(0.1f);
		Assert.NotEqual(1f, camera.transform.position.x);
		Host.Run(0.3f);
		Assert.Equal(1f, camera.transform.position.x);
		Assert.Equal(1f, camera.transform.position.y);
		Assert.Null(camera.GetComponent<CameraShakeEffect>());
	}

	[Fact]
	public void TheBlinkSwitchesItsGreenEachInterval()
	{
		Launch.Fresh();
		ChangeColor blink = Launch.Make("Blink", 0, 0, 0).AddComponent<ChangeColor>();
		blink.gameObject.AddComponent<GUITexture>();
		Host.Run(0.99f);
		float low = blink.guiTexture.color.g;
		// Early in the cycle the green channel sits far below zero, not inside the usual 0 to 1
		// range.
		Assert.True(low < -50000);
		Host.Run(0.5f);
		// Half a second later the blink has switched to HIGH and green has risen above the low
		// value.
		Assert.Equal(ChangeColor.Change.HIGH, blink._color);
		Assert.True(blink.guiTexture.color.g > low);
	}

	[Fact]
	public void TheTimeRingsSetTheirCutoffFromTheTimeAndShowAfterADelay()
	{
		Launch.Fresh();
		GameObject ring = Launch.Make("Ring", 0, 0, 0);
		ring.AddComponent<Renderer>().enabled = false;
		TimeBar bar = ring.AddComponent<TimeBar>();
		// With counttime 10, after 3 seconds the ring's cutoff is 3 / 10 = 0.3 and the filling's
		// is the complement, 0.7.
		bar.PowerUpfull = 1;
		bar.counttime = 10;
		bar.outerring = Launch.Make("Outer", 0, 0, 0);
		bar.outerring.AddComponent<Renderer>().enabled = false;
		GameObject filling = Launch.Make("Filling", 0, 0, 0);
		filling.AddComponent<Renderer>();
		filling.AddComponent<TimeBar1>().PowerUpfull = 1;
		Host.Run(0.2f);
		// Both rings stay hidden for the first 0.2 seconds and are both shown by 3 seconds.
		Assert.False(ring.renderer.enabled || bar.outerring.renderer.enabled);
		Host.Run(2.8f);
		Assert.True(ring.renderer.enabled && bar.outerring.renderer.enabled);
		Assert.Equal(0.3f, ring.renderer.material.GetFloat("_Cutoff"), 2);
		Assert.Equal(0.7f, filling.renderer.material.GetFloat("_Cutoff"), 2);
	}

	[Fact]
	public void ACoinPlaysItsSoundOnTheFirstCollisionOnly()
	{
		Launch.Fresh();
		GameObject coin = PlayScene.Make("Coin", Vector3.zero, new Vector3(0.1f, 0.1f, 0.1f), null);
		coin.AddComponent<BoxCollider>();
		// At 2 units per second the coin reaches the peg at x 1 first, then the peg at x 2.
		coin.AddComponent<Rigidbody>().velocity = new Vector3(2, 0, 0);
		coin.AddComponent<ParticlesWithCoins>()._coinSound = PlayScene.Prefab("Coin Sound");
		PlayScene.Make("Peg1", new Vector3(1, 0, 0), new Vector3(0.5f, 0.5f, 0.5f), null).AddComponent<BoxCollider>();
		PlayScene.Make("Peg2", new Vector3(2, 0, 0), new Vector3(0.5f, 0.5f, 0.5f), null).AddComponent<BoxCollider>();
		Host.Run(0.5f);
		// The first hit spawns one sound clone and removes the coin's sound component, so the
		// second peg adds no second clone.
		Assert.Equal(1, Host.Count("Coin Sound(Clone)"));
		Assert.Null(coin.GetComponent<ParticlesWithCoins>());
		Host.Run(0.7f);
		Assert.InRange(coin.transform.position.x, 2.3f, 2.5f);
		Assert.Equal(1, Host.Count("Coin Sound(Clone)"));
	}

	[Fact]
	public void ShortLivedSoundsComeAndGoOnTime()
	{
		Launch.Fresh();
		WallSoundEffect wall = Launch.Make("Wall Sound", 0, 0, 0).AddComponent<WallSoundEffect>();
		wall._wallSoundPart = PlayScene.Prefab("Wall Part");
		RandomSoundGenerate random = Launch.Make("Random Sound", 0, 0, 0).AddComponent<RandomSoundGenerate>();
		// All seven background sounds share one prefab, so whichever one is picked is counted
		// under "Bg(Clone)".
		random._timeInterval = 1.1f;
		random._bgSound = new GameObject[7];
		for (int i = 0; i < 7; i++) random._bgSound[i] = PlayScene.Prefab("Bg");
		Destroy gone = Launch.Make("Gone", 0, 0, 0).AddComponent<Destroy>();
		gone._timeInterval = 1.1f;
		// At 1.05 seconds the 1.1 second timers have not yet fired: one wall part exists, no
		// background sound, and the Destroy holder still exists.
		Host.Run(1.05f);
		Assert.Equal(1, Host.Count("Wall Part(Clone)"));
		Assert.Equal(0, Host.Count("Bg(Clone)"));
		Assert.False(gone == null);
		Host.Run(0.15f);
		Assert.Equal(2, Host.Count("Wall Part(Clone)"));
		Assert.Equal(1, Host.Count("Bg(Clone)"));
		// Unity's overloaded equality makes a destroyed object compare equal to null, which is how
		// removal is detected here.
		Assert.True(gone == null);
		Host.Run(0.15f);
		Assert.Equal(3, Host.Count("Wall Part(Clone)"));
		// The third wall part appears by 1.35 seconds, and by then the wall sound object has
		// removed itself.
		Assert.True(wall == null);
	}
}
