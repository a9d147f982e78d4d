/*
 * Times the two prompts. The loading panel comes with an ad every 60 seconds, and the rating
 * prompt opens every 300 seconds. The tests also check how closeLoading, showratings, cancels and
 * oks change these timers. While a prompt is open it hides one entry of rope.controls: index 1 for
 * loading and index 0 for rating. Each dismissal of the rating prompt is counted in the tickss
 * value in PlayerPrefs.
 */
using UnityEngine;
using Xunit;

public class PromptTests
{
	[Fact]
	public void AdComesEvery60SecondsAndCloseLoadingRestartsTheCount()
	{
		Street street = new Street();
		// Waiting 59.5 then 1 brackets the 60-second mark without landing on it.
		street.Wait(59.5f);
		Assert.False(street.loading.activeSelf);
		street.Wait(1);
		Assert.True(street.loading.activeSelf);
		Assert.False(street.rope.controls[1].activeSelf);
		Assert.Equal(1, street.Ads());

		// closeLoading restarts the count, so the next ad comes 60 s after the click: one ad 59.5
		// s later, and two by 60.5 s.
		street.Wait(10);
		street.Click("closeLoading");
		Assert.False(street.loading.activeSelf);
		Assert.True(street.rope.controls[1].activeSelf);
		street.Wait(59.5f);
		Assert.Equal(1, street.Ads());
		street.Wait(1);
		Assert.Equal(2, street.Ads());
	}

	[Fact]
	public void LoadingPanelWaitsWhileTheRatingPromptIsOpenUnlessOneWasDismissed()
	{
		Street street = new Street();
		street.Click("showratings");
		// With ratings open the ad is still counted at the 60-second mark, but the panel stays
		// hidden.
		street.Wait(60.5f);
		Assert.False(street.loading.activeSelf);
		Assert.Equal(1, street.Ads());

		// After one cancel, reopening ratings no longer holds the panel back.
		street.Click("cancels");
		street.Click("showratings");
		street.Wait(60);
		Assert.True(street.loading.activeSelf);
		Assert.Equal(2, street.Ads());
	}

	[Fact]
	public void RatingPromptOpensAfter300SecondsAndCancelsRestartsIt()
	{
		Street street = new Street();
		street.Wait(299);
		Assert.False(street.rating.activeSelf);
		street.Wait(2);
		Assert.True(street.rating.activeSelf);
		Assert.False(street.rope.controls[0].activeSelf);

		street.Click("cancels");
		Assert.False(street.rating.activeSelf);
		Assert.True(street.rope.controls[0].activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("tickss"));
		street.Wait(299);
		Assert.False(street.rating.activeSelf);
		street.Wait(2);
		Assert.True(street.rating.activeSelf);
	}

	[Fact]
	public void RatingPromptStopsAfterTheThirdDismissal()
	{
		Street street = new Street();
		// Starting the count at 2 makes the cancel below the third dismissal, and no prompt
		// follows in the next 400 s.
		PlayerPrefs.SetInt("tickss", 2);
		street.Wait(301);
		street.Click("cancels");
		street.Wait(400);
		Assert.False(street.rating.activeSelf);
	}

	[Fact]
	public void OkClosesTheRatingPromptForGood()
	{
		Street street = new Street();
		street.Wait(301);
		street.Click("oks");
		street.Wait(1);
		Assert.False(street.rating.activeSelf);
		Assert.True(street.rope.controls[0].activeSelf);
		street.Wait(400);
		Assert.False(street.rating.activeSelf);
	}
}
