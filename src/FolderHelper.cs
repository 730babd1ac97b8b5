using UnityEngine;
public static class FolderHelper
{
    private static string ap;
    static FolderHelper()
    {
        try
        {
            // Needs the Android player class. On other platforms this throws, the warning is
            // logged and ap stays null.
            using (var activityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (var activity = activityClass.GetStatic<AndroidJavaObject>("currentActivity")) ap = activity.Call<AndroidJavaObject>("getDir", "pFiles", 0).Call<string>("getAbsolutePath");
        }
        catch (System.Exception e)
        {
            UnityEngine.Debug.LogWarning(e.ToString());
        }
    }
}
