using System.Collections.Concurrent;
using UnityEngine;

/// <summary>
/// The central service that AM reports each scene load to.
/// </summary>
public class ConsoliAds
{
    public static ConsoliAds Instance = new ConsoliAds();

    /// <summary>
    /// By ad type and slot; written from worker threads.
    /// </summary>
    public ConcurrentDictionary<(RequestedAdType, int), CAScene> Scenes = new();

    public void UpdateSceneFinishedForAM(RequestedAdType adType, int sceneIndex, CAScene newScene)
    {
        Scenes[(adType, sceneIndex)] = newScene;
    }

    public void UpdateSceneFaildForAM(RequestedAdType adType, int sceneIndex)
    {
        Debug.Log("ConsoliAds UpdateSceneFaildForAM: " + adType + " failed for slot " + sceneIndex);
    }
}
