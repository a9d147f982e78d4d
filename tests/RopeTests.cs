/*
 * Exercises the rope, which is thrown with K at the position being aimed at. It hooks targets
 * within 30 and reels them in. On the catch it pays coins and adds crime according to the target's
 * tag. Pedestrians and police are replaced by a ragdoll that is dragged toward gb, and vehicles
 * are held near gb. Alpha1 lets go and turns the vehicle scripts back on. Throw is also used by
 * LifecycleTests. Reel plays frames until cancelpull is set, with a cap of 600 frames.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using Xunit;

// The stand-in's scene is shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RopeTests
{
	/// <summary>
	/// Places a tagged object, aims at it and presses K, then returns the object so that callers
	/// can inspect it after the throw.
	/// </summary>
	public static GameObject Throw(Street street, string tag, Vector3 position)
	{
		GameObject target = street.Put(tag, position);
		street.Aim(position);
		street.Key(KeyCode.K);
		return target;
	}

	// Reels until the catch, and gives the rope's length on the two frames before it.
	static (float earlier, float last) Reel(Street street)
	{
		// Both values start at MaxValue, so if the target is caught before any frame runs, last
		// stays large and the distance checks fail.
		float earlier = float.MaxValue, last = float.MaxValue;
		for (int frame = 0; !street.rope.cancelpull; frame++)
		{
			Assert.True(frame < 600, "never caught");
			// Moving last into earlier before each new measurement keeps the two most recent rope
			// lengths, each read before its frame plays.
			earlier = last;
			last = Vector3.Distance(street.line.GetPosition(0), street.line.GetPosition(1));
			street.Play(1);
		}
		return (earlier, last);
	}

	[Fact]
	public void RopeReelsAPedestrianInAndSwapsItForADraggedRagdoll()
	{
		Street street = new Street();
		GameObject pedestrian = Throw(street, "1", new Vector3(0, 0, 20));
		Assert.True(street.line.enabled);
		Assert.False(pedestrian.GetComponent<NavMeshAgent>().enabled);
		Assert.False(pedestrian.GetComponent<ThirdPersonCharacter>().enabled);

		(float earlier, float last) = Reel(street);
		// A pedestrian is caught once the rope is shorter than 12: it was still at least 12 one
		// frame before the catch.
		Assert.True(earlier >= 12 && last < 12);
		GameObject ragdoll = Assert.Single(street.Ragdolls());
		Assert.Equal("ragdoll0(Clone)", ragdoll.name);
		Assert.Equal(1, street.rope.die[0].plays);
		Assert.Equal(10, PlayerPrefs.GetInt("GameCoins"));
		Assert.Equal(0.05f, PlayerPrefs.GetFloat("crimeRate"), 4);
		Assert.False(pedestrian.activeSelf);

		// Within one second the dragged ragdoll must close at least half its gap to gb, and the
		// coins staying at 10 show the catch pays only once.
		float gap = Vector3.Distance(street.rope.rgdobject.transform.position, street.rope.gb.transform.position);
		street.Wait(1);
		Assert.True(Vector3.Distance(street.rope.rgdobject.transform.position, street.rope.gb.transform.position) < gap / 2);
		Assert.Equal(10, PlayerPrefs.GetInt("GameCoins"));
	}

	[Fact]
	public void RopeReachesOnly30AndIsNotThrownAgainWhileOut()
	{
		Street street = new Street();
		GameObject far = Throw(street, "1", new Vector3(0, 0, 35));
		// At 35 the target is past the 30 reach, so nothing is hooked: the line stays off and the
		// target's agent keeps running.
		Assert.False(street.line.enabled);
		Assert.False(street.rope.pullnear);
		Assert.True(far.GetComponent<NavMeshAgent>().enabled);

		Throw(street, "1", new Vector3(10, 0, 10));
		// A throw made while the rope is already out is ignored, so this target's agent stays
		// enabled.
		GameObject second = Throw(street, "3", new Vector3(-10, 0, 10));
		Assert.True(street.rope.pullnear);
		Assert.True(second.GetComponent<NavMeshAgent>().enabled);
	}

	[Fact]
	public void PoliceOfficerIsCaughtWithin8AndPays15()
	{
		Street street = new Street();
		Throw(street, "police", new Vector3(0, 0, 20));
		(float earlier, float last) = Reel(street);
		// Police are caught closer in, below 8, and they pay 15 instead of 10.
		Assert.True(earlier >= 8 && last < 8);
		Assert.Equal("policeragdoll(Clone)", Assert.Single(street.Ragdolls()).name);
		Assert.Equal(15, PlayerPrefs.GetInt("GameCoins"));
		Assert.Equal(0.05f, PlayerPrefs.GetFloat("crimeRate"), 4);
	}

	[Fact]
	public void MovingVehicleLosesItsDriverPays29AndIsHeld()
	{
		Street street = new Street();
		// A vehicle is caught on the throw itself, so cancelpull is already set before any frame
		// plays.
		GameObject car = Throw(street, "MovingVehicle", new Vector3(-20, 0, 20));
		Assert.True(street.rope.cancelpull);
		Assert.False(car.GetComponent<CarComponents>().driver.activeSelf);
		Assert.False(car.GetComponent<CarComponents>().driving);
		Assert.Equal(29, PlayerPrefs.GetInt("GameCoins"));
		Assert.Equal(0.05f, PlayerPrefs.GetFloat("crimeRate"), 4);

		// Giving the car speed and then waiting shows that the hold sets forwardSpeed back to 0
		// and keeps the car within 10 of gb.
		car.GetComponent<AIVehicle>().forwardSpeed = 10;
		street.Wait(1);
		Assert.Equal(0, car.GetComponent<AIVehicle>().forwardSpeed);
		Assert.True(Vector3.Distance(car.transform.position, street.rope.gb.transform.position) < 10);
		Assert.Equal(29, PlayerPrefs.GetInt("GameCoins"));
	}

	[Fact]
	public void StationaryVehiclePays20AndAddsNoCrime()
	{
		Street street = new Street();
		Throw(street, "StationaryVehicle", new Vector3(0, 0, 20));
		street.Play(1);
		Assert.True(street.rope.cancelpull);
		Assert.Equal(20, PlayerPrefs.GetInt("GameCoins"));
		Assert.Equal(0, PlayerPrefs.GetFloat("crimeRate"));
	}

	[Fact]
	public void BikePays25AndItsRiderBecomesARagdollOnce()
	{
		Street street = new Street();
		GameObject bike = Throw(street, "yellow", new Vector3(0, 0, 20));
		Assert.Null(bike.GetComponent<BikeComponents>().driver);
		// Child index 1 of the bike is hidden on the catch, and exactly one ragdoll2 is spawned.
		Assert.False(bike.transform.GetChild(1).gameObject.activeSelf);
		Assert.Equal("ragdoll2(Clone)", Assert.Single(street.Ragdolls()).name);
		Assert.Equal(25, PlayerPrefs.GetInt("GameCoins"));
		street.Play(1);
		Assert.True(bike.GetComponent<AIVehicle>().pull);

		// Alpha1 releases the bike, and a second throw pays another 25, making 50. No second
		// ragdoll appears, because driver is already null.
		street.Key(KeyCode.Alpha1);
		street.Aim(bike.transform.position);
		street.Key(KeyCode.K);
		Assert.True(street.rope.cancelpull);
		Assert.Equal(50, PlayerPrefs.GetInt("GameCoins"));
		Assert.Single(street.Ragdolls());
	}

	[Fact]
	public void Alpha1LetsGoAndHandsVehiclesBackToTheirScripts()
	{
		Street street = new Street();
		GameObject car = Throw(street, "MovingVehicle", new Vector3(0, 0, 20));
		// The scripts are turned off by hand first, so the checks below show that Alpha1 turns
		// them back on.
		car.GetComponent<AIVehicle>().enabled = false;
		car.GetComponent<VehicleControl>().enabled = false;
		street.Key(KeyCode.Alpha1);
		Assert.False(street.line.enabled);
		Assert.False(street.rope.pullnear || street.rope.cancelpull);
		Assert.True(car.GetComponent<AIVehicle>().enabled);
		Assert.True(car.GetComponent<VehicleControl>().enabled);

		GameObject bike = Throw(street, "red", new Vector3(-10, 0, 20));
		bike.GetComponent<AIVehicle>().enabled = false;
		bike.GetComponent<BikeControl>().enabled = false;
		street.Key(KeyCode.Alpha1);
		Assert.False(street.line.enabled || street.rope.cancelpull);
		Assert.True(bike.GetComponent<AIVehicle>().enabled);
		Assert.True(bike.GetComponent<BikeControl>().enabled);

		// After release the bike must stay exactly where it was for a full second.
		Vector3 held = bike.transform.position;
		street.Wait(1);
		Assert.Equal(held, bike.transform.position);
	}
}
