/*
 * Checks how stored game state is reset and how timed rope effects expire, using a fresh Street in
 * each test. Coins and crime are kept in PlayerPrefs. The first test checks that they read 0 after
 * a frame is played, after PlayerLoop.Quit, and after the goat object is destroyed. The other
 * tests check that goathit times out, that a dragged vehicle's gravity follows the player's flynow
 * flag, and that a ragdoll is removed after destroyHuman.
 */
using UnityEngine;
using Xunit;

public class LifecycleTests
{
	[Fact]
	public void CoinsAndCrimeAreClearedAtStartOnQuitAndOnDestroy()
	{
		Street street = new Street();
		// Seeding 40 before each stage shows the reset happened at that stage and not at an
		// earlier one.
		PlayerPrefs.SetInt("GameCoins", 40);
		street.Play(1);
		Assert.Equal(0, PlayerPrefs.GetInt("GameCoins"));

		PlayerPrefs.SetInt("GameCoins", 40);
		// One kill raises crimeRate, so the quit check has a nonzero rate to clear.
		street.Click("Kills");
		PlayerLoop.Quit();
		Assert.Equal(0, PlayerPrefs.GetInt("GameCoins"));
		Assert.Equal(0, PlayerPrefs.GetFloat("crimeRate"));

		PlayerPrefs.SetInt("GameCoins", 40);
		// The coins must also read 0 on the frame played after the goat object is destroyed.
		Object.Destroy(street.goat);
		street.Play(1);
		Assert.Equal(0, PlayerPrefs.GetInt("GameCoins"));
	}

	[Fact]
	public void GoathitClearsASecondAfterItIsSet()
	{
		Street street = new Street();
		street.rope.goathit = true;
		// Waiting 0.9 then 0.2 brackets the one-second timeout: goathit is still set at 0.9 s and
		// cleared at 1.1 s.
		street.Wait(0.9f);
		Assert.True(street.rope.goathit);
		street.Wait(0.2f);
		Assert.False(street.rope.goathit);
	}

	[Fact]
	public void DraggedVehicleLosesGravityOnlyWhileTheGoatFlies()
	{
		Street street = new Street();
		GameObject van = RopeTests.Throw(street, "Vehicle", new Vector3(0, 0, 15));
		// A vehicle needs no reeling, and cancelpull marks it as caught and held.
		street.Wait(1);
		Assert.True(street.rope.cancelpull);
		street.player.flynow = true;
		street.Play(1);
		Assert.False(van.GetComponent<Rigidbody>().useGravity);
		street.player.flynow = false;
		street.Play(1);
		Assert.True(van.GetComponent<Rigidbody>().useGravity);
	}

	[Fact]
	public void DestroyHumanRemovesTheRagdollAfter150Seconds()
	{
		Street street = new Street();
		RopeTests.Throw(street, "Human", new Vector3(0, 0, 20));
		street.Wait(1);
		GameObject ragdoll = street.rope.ragdollobject;
		Assert.Equal("ragdoll5(Clone)", ragdoll.name);
		street.Click("destroyHuman");
		// Waiting 149 then 2 straddles the 150-second removal: the ragdoll still exists at 149 s
		// and is gone at 151 s.
		street.Wait(149);
		// Unity overloads == and != so that a destroyed object compares equal to null, which is
		// what these checks rely on.
		Assert.True(ragdoll != null);
		street.Wait(2);
		Assert.True(ragdoll == null);
	}
}
