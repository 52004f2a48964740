/*
 * Drives AM and AMScene against the delayed server stub; AdServer.Scenes and ConsoliAds.Instance
 * are static, so both tests share their entries.
 */
using System.Collections.Generic;
using System.Threading;
using Xunit;
using static RequestedAdType;
using static RequestState;

public class AMTests
{
    [Fact]
    public void BothJobsStoreTheirScenes()
    {
        CAScene interstitial = new CAScene(), rewarded = new CAScene();
        AdServer.Scenes[1] = interstitial;
        AdServer.Scenes[2] = rewarded;
        var stored = ConsoliAds.Instance.Scenes;

        AM am = new AM(2);
        am.LoadAdNetworkForScene(0, 1, InterstitialAd);
        am.LoadAdNetworkForScene(1, 2, RewardedVideoAd);

        Assert.True(SpinWait.SpinUntil(() => stored.GetValueOrDefault((InterstitialAd, 0)) == interstitial && stored.GetValueOrDefault((RewardedVideoAd, 1)) == rewarded, 5000));

        var log = new System.IO.StringWriter();
        System.Console.SetOut(log);
        am.LoadAdNetworkForScene(0, 1, InterstitialAd);
        am.LoadAdNetworkForScene(1, 404, RewardedVideoAd);
        Thread.Sleep(500);
        // Splitting on newline gives one more piece than lines written, so 3 means the second
        // round wrote exactly two lines.
        Assert.Equal(3, log.ToString().Split("\n").Length);
    }

    [Fact]
    public void EachTypeKeepsItsOwnState()
    {
        AdServer.Scenes[3] = new CAScene();
        AMScene scene = new AMScene();
        int failedIndex = -1;
        bool completed = false;

        scene.LoadAdNetowrkForScene(7, 3, InterstitialAd);
        // The state is set before the request goes out, so it reads Requesting until the delayed
        // answer.
        Assert.Equal(Requesting, scene.GetSceneState(InterstitialAd));
        Assert.True(SpinWait.SpinUntil(() => scene.GetSceneState(InterstitialAd) == Completed, 5000));
        Assert.Equal(Idle, scene.GetSceneState(RewardedVideoAd));

        scene.LoadAdNetowrkForScene(7, 404, RewardedVideoAd);
        // Subscribing after the load is needed: LoadAdNetowrkForScene clears these handlers first,
        // and the answer comes later.
        scene.OnRewardedFetchCompletedWithNewScene += (type, index, newScene) => completed = true;
        scene.OnRewardedFetchFailed += (type, index) => failedIndex = index;
        // ID 404 is not registered, so the failure event reports slot 7.
        Assert.True(SpinWait.SpinUntil(() => failedIndex == 7, 5000));
        Assert.Equal(Failed, scene.GetSceneState(RewardedVideoAd));
        Assert.False(completed);
    }
}
