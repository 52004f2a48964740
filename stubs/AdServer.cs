// Stand-in for the ad server, an outside ad service that is not rebuilt here.
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;

/// <summary>
/// Answers from a table of scenes by scene ID that its caller fills.
/// </summary>
public static class AdServer
{
    public static ConcurrentDictionary<int, CAScene> Scenes = new();

    /// <summary>
    /// About 50 ms later on a worker thread, as a network would: fetched with the scene under sceneID, else failed.
    /// </summary>
    public static void FetchScene(int sceneID, Action<CAScene> fetched, Action failed)
    {
        Task.Delay(50).ContinueWith(_ =>
        {
            if (Scenes.TryGetValue(sceneID, out CAScene scene))
            {
                fetched(scene);
            }
            else
            {
                failed();
            }
        });
    }
}
