/*
 * Checks that the scene's AdsManager is Instance, and that a second one added later is destroyed
 * while the first stays.
 */
using UnityEngine;
using Xunit;

public class SceneStartTests : Scene
{
	[Fact]
	public void InstanceIsTheScenesAdsManagerAndALaterCopyIsDestroyed()
	{
		Assert.Same(Object.FindObjectOfType<AdsManager>(), ads);
		GameObject copy = new GameObject("AdsManager copy");
		copy.AddComponent<AdsManager>();
		Assert.True(copy == null);
		Assert.Same(ads, AdsManager.Instance);
		Assert.True(ads.gameObject != null);
	}
}
