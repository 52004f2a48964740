// Stand-in for the ad server, which is not rebuilt here.
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;

/// <summary>
/// Scenes by ID, filled by its caller.
/// </summary>
public static class AdServer
{
    public static ConcurrentDictionary<int, CAScene> Scenes = new();

    /// <summary>
    /// Answers about 50 ms later on a worker thread: fetched with sceneID's scene, else failed.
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
