/*
 * Each test builds a fresh Street, places one tagged target on the x axis, aims the goat at it and
 * holds Alpha2. It then checks what the rope script left behind: the target, ragdoll clones, the
 * GameCoins and crimeRate prefs, the animator state and audio plays.
 */
using UnityEngine;
using Xunit;

public class HeadButtTests
{
	/// <summary>
	/// The goat stays at the origin, so the target lies straight ahead along x at the given
	/// distance.
	/// </summary>
	static GameObject Butt(Street street, string tag, float distance = 3, int frames = 1)
	{
		GameObject target = street.Put(tag, new Vector3(distance, 0, 0));
		street.Aim(target.transform.position);
		street.Key(KeyCode.Alpha2, frames);
		return target;
	}

	[Fact]
	public void PedestrianIsLaunchedAsARagdollAndPays15OnceUntilTheGateReArms()
	{
		Street street = new Street();
		GameObject pedestrian = Butt(street, "1");
		Assert.Equal("attack", street.rope.plani.state);
		// The overloaded == is true once the pedestrian has been destroyed.
		Assert.True(pedestrian == null);
		GameObject ragdoll = Assert.Single(street.Ragdolls());
		Assert.Equal(15, PlayerPrefs.GetInt("GameCoins"));
		Assert.Equal(0.05f, PlayerPrefs.GetFloat("crimeRate"), 4);
		Assert.Equal(1, street.rope.die[0].plays);

		Vector3 start = ragdoll.transform.position;
		street.Wait(1);
		Assert.True(ragdoll.transform.position.y > start.y + 3 && ragdoll.transform.position.x > start.x + 5);

		GameObject second = Butt(street, "1");
		Assert.True(second.activeSelf);
		Assert.Equal(15, PlayerPrefs.GetInt("GameCoins"));
		// A pedestrian that stays standing is launched the gentler way, 0.251 a frame forward.
		start = second.transform.position;
		street.Wait(1);
		// Over 60 frames, 0.251 a frame comes to about 15 units, hence the range.
		Assert.InRange(second.transform.position.x - start.x, 12, 18);
		street.Wait(4);
		Butt(street, "1");
		Assert.Equal(30, PlayerPrefs.GetInt("GameCoins"));
	}

	[Fact]
	public void PedestrianPastFourUnitsIsNotHit()
	{
		Street street = new Street();
		GameObject pedestrian = Butt(street, "1", 5.5f);
		Assert.True(pedestrian.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("GameCoins"));
	}

	[Fact]
	public void MovingCarsDriverIsKnockedOutFor35Once()
	{
		Street street = new Street();
		GameObject car = Butt(street, "MovingVehicle", frames: 2);
		Assert.Null(car.GetComponent<CarComponents>().driver);
		// The driver field is cleared, but the child that Put made for the driver stays in place,
		// only inactive.
		Assert.False(car.transform.GetChild(0).gameObject.activeSelf);
		Assert.Equal(0, car.GetComponent<AIVehicle>().forwardSpeed);
		Assert.Equal(35, PlayerPrefs.GetInt("GameCoins"));
	}
}
