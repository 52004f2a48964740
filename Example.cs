/*
 * Registers two scenes, loads three slots, waits well past the stub's 50 ms delay, and prints each
 * stored entry by slot.
 */
#:project src/AM.csproj
CAScene interstitial = new CAScene(), rewarded = new CAScene();
AdServer.Scenes[101] = interstitial;
AdServer.Scenes[202] = rewarded;

AM am = new AM(3);
am.LoadAdNetworkForScene(0, 101, RequestedAdType.InterstitialAd);
am.LoadAdNetworkForScene(1, 202, RequestedAdType.RewardedVideoAd);
am.LoadAdNetworkForScene(2, 303, RequestedAdType.InterstitialAd);
Thread.Sleep(1000);

foreach (var stored in ConsoliAds.Instance.Scenes.OrderBy(s => s.Key.Item2))
{
    // Finds the server ID by matching the same CAScene instance.
    int sceneID = AdServer.Scenes.First(s => s.Value == stored.Value).Key;
    Console.WriteLine("slot " + stored.Key.Item2 + " holds " + stored.Key.Item1 + " scene " + sceneID);
}
