/*
 * Keeps one AMScene per scene index and starts ad fetches on it, passing each scene's results on
 * to the ConsoliAds singleton. The constructor fills the array so each index below size holds a
 * scene. LoadAdNetworkForScene reads that scene's request state for the ad type, starts a load
 * when the state is Idle, Completed or Failed, and hooks the scene's completion and failure events
 * to ConsoliAds.Instance.
 */
using UnityEngine;

/// <summary>
/// ADMANAGER CLASS
/// </summary>
public class AM
{
    /// <summary>
    /// Indexed by sceneIndex with a length fixed by the constructor, so an index outside 0 to
    /// size-1 throws IndexOutOfRangeException.
    /// </summary>
    AMScene[] sceneList;

    public AM(int size)
    {
        sceneList = new AMScene[size];

        // Each slot gets its own scene object, so later calls never find a null entry; a size of 0
        // leaves an empty array.
        for (int a = 0; a < size; a++)
        {
            sceneList[a] = new AMScene();
        }

    }

    public void LoadAdNetworkForScene(int sceneIndex, int sceneID, RequestedAdType requestedAdType)
    {
        // Any state other than Idle, Completed or Failed matches no case, so no load is started.
        switch (sceneList[sceneIndex].GetSceneState(requestedAdType))
        {
            case RequestState.Idle:

                // Only InterstitialAd uses the interstitial events; every other requested type
                // goes to the rewarded events.
                if(requestedAdType == RequestedAdType.InterstitialAd)
                {
                    sceneList[sceneIndex].LoadAdNetowrkForScene(sceneIndex, sceneID, requestedAdType);

                    // Forwards the ad type, index and new scene to ConsoliAds unchanged.
                    sceneList[sceneIndex].OnInterstitialFetchCompletedWithNewScene += (RequestedAdType adtype , int index, CAScene NewScene) =>
                    {
                        Debug.Log("AMNetworkResponseInterface OnFetchCompletedWithNewScene");
                        ConsoliAds.Instance.UpdateSceneFinishedForAM(adtype, index, NewScene);
                    };
                    sceneList[sceneIndex].OnInterstitialFetchFailed += ConsoliAds.Instance.UpdateSceneFaildForAM;

                }
                else
                {
                    sceneList[sceneIndex].LoadAdNetowrkForScene(sceneIndex, sceneID, requestedAdType);

                    sceneList[sceneIndex].OnRewardedFetchCompletedWithNewScene += (RequestedAdType adtype , int index, CAScene NewScene) =>
                    {
                        Debug.Log("AMNetworkResponseInterface OnFetchCompletedWithNewScene");
                        ConsoliAds.Instance.UpdateSceneFinishedForAM(adtype, index, NewScene);
                    };
                    sceneList[sceneIndex].OnRewardedFetchFailed += ConsoliAds.Instance.UpdateSceneFaildForAM;
                }

                break;

            // Finished requests, whether they succeeded or not, are started again the same way as
            // idle ones.
            case RequestState.Completed:
            case RequestState.Failed:

                if(requestedAdType == RequestedAdType.InterstitialAd)
                {
                    sceneList[sceneIndex].LoadAdNetowrkForScene(sceneIndex, sceneID, requestedAdType);

                    sceneList[sceneIndex].OnInterstitialFetchCompletedWithNewScene += (RequestedAdType adtype , int index, CAScene NewScene) =>
                    {
                        Debug.Log("AMNetworkResponseInterface OnFetchCompletedWithNewScene");
                        ConsoliAds.Instance.UpdateSceneFinishedForAM(adtype, index, NewScene);
                    };
                    sceneList[sceneIndex].OnInterstitialFetchFailed += ConsoliAds.Instance.UpdateSceneFaildForAM;

                }
                else
                {
                    sceneList[sceneIndex].LoadAdNetowrkForScene(sceneIndex, sceneID, requestedAdType);

                    sceneList[sceneIndex].OnRewardedFetchCompletedWithNewScene += (RequestedAdType adtype , int index, CAScene NewScene) =>
                    {
                        Debug.Log("AMNetworkResponseInterface OnFetchCompletedWithNewScene");
                        ConsoliAds.Instance.UpdateSceneFinishedForAM(adtype, index, NewScene);
                    };
                    sceneList[sceneIndex].OnRewardedFetchFailed += ConsoliAds.Instance.UpdateSceneFaildForAM;
                }
                break;
        }

    }



   
}
