/*
 * Checks the police side of crime. Each kill adds 0.05 to the crimeRate value in PlayerPrefs, and
 * policeState switches on once the rate passes 1. Clicking clrpolice plays one ad, resets crime to
 * 0 and removes some police objects while leaving others in place.
 */
using UnityEngine;
using Xunit;

public class PoliceTests
{
	[Fact]
	public void PoliceStateComesOnOnceTheCrimeRatePasses1()
	{
		Street street = new Street();
		street.Wait(0.5f);
		Assert.False(street.rope.policeState);
		// 21 kills at 0.05 each give 1.05, the smallest count past 1.0, whereas 20 kills would
		// land exactly on 1.0.
		for (int kill = 0; kill < 21; kill++)
		{
			street.Click("Kills");
		}
		street.Wait(0.5f);
		Assert.True(street.rope.policeState);
	}

	[Fact]
	public void ClrpoliceShowsAnAdResetsCrimeAndRemovesOnlyThePolice()
	{
		Street street = new Street();
		street.Click("Kills");
		// Removal is decided per object: a policeai object goes even with no script, and so do
		// police or other tags carrying policeshootscript or Rotate_Round. A bare police object
		// and a bare tag 2 object stay.
		GameObject car = street.Put("policeai", new Vector3(10, 0, 10));
		GameObject shooter = street.Put("police", new Vector3(-10, 0, 10), "policeshootscript");
		GameObject officer = street.Put("police", new Vector3(-10, 0, 20));
		GameObject circling = street.Put("2", new Vector3(10, 0, -10), "Rotate_Round");
		GameObject crook = street.Put("5", new Vector3(-10, 0, -10), "Rotate_Round");
		GameObject walker = street.Put("2", new Vector3(20, 0, -10));
		street.Click("clrpolice");
		street.Play(1);
		Assert.Equal(1, street.Ads());
		Assert.Equal(0, PlayerPrefs.GetFloat("crimeRate"));
		Assert.True(car == null && shooter == null && circling == null && crook == null);
		Assert.True(officer != null && walker != null);

		// A single kill after the reset gives exactly 0.05, so the rate restarts from zero.
		street.Click("Kills");
		Assert.Equal(0.05f, PlayerPrefs.GetFloat("crimeRate"), 4);
	}
}
