using UnityEngine;

/// <summary>
/// The on-screen debug log. Lines go to the console log.
/// </summary>
public static class LogToGUI
{
    public static void Log(string message)
    {
        Debug.Log(message);
    }
}
