using System;

/// <summary>
/// The ad types a scene is loaded for.
/// </summary>
public enum RequestedAdType
{
    InterstitialAd,
    RewardedVideoAd
}

/// <summary>
/// Where one ad type's load stands.
/// </summary>
public enum RequestState
{
    Idle,
    Requesting,
    Completed,
    Failed
}

/// <summary>
/// What the ad server answers with.
/// </summary>
public class CAScene
{
}

/// <summary>
/// One slot of AM: loads each ad type's scene and tells how it went.
/// </summary>
public class AMScene
{
    RequestState[] sceneStates = new RequestState[2];

    public event Action<RequestedAdType, int, CAScene> OnInterstitialFetchCompletedWithNewScene;
    public event Action<RequestedAdType, int, CAScene> OnRewardedFetchCompletedWithNewScene;
    public event Action<RequestedAdType, int> OnInterstitialFetchFailed;
    public event Action<RequestedAdType, int> OnRewardedFetchFailed;

    public RequestState GetSceneState(RequestedAdType requestedAdType)
    {
        return sceneStates[(int)requestedAdType];
    }

    /// <summary>
    /// Asks the ad server for sceneID; the answer comes later, through that type's events,
    /// cleared first, as AM subscribes anew on each load.
    /// </summary>
    public void LoadAdNetowrkForScene(int sceneIndex, int sceneID, RequestedAdType requestedAdType)
    {
        bool interstitial = requestedAdType == RequestedAdType.InterstitialAd;
        sceneStates[(int)requestedAdType] = RequestState.Requesting;
        (interstitial ? ref OnInterstitialFetchCompletedWithNewScene : ref OnRewardedFetchCompletedWithNewScene) = null;
        (interstitial ? ref OnInterstitialFetchFailed : ref OnRewardedFetchFailed) = null;

        AdServer.FetchScene(sceneID, (CAScene newScene) =>
        {
            sceneStates[(int)requestedAdType] = RequestState.Completed;
            (interstitial ? OnInterstitialFetchCompletedWithNewScene : OnRewardedFetchCompletedWithNewScene)?.Invoke(requestedAdType, sceneIndex, newScene);
        }, () =>
        {
            sceneStates[(int)requestedAdType] = RequestState.Failed;
            (interstitial ? OnInterstitialFetchFailed : OnRewardedFetchFailed)?.Invoke(requestedAdType, sceneIndex);
        });
    }
}
