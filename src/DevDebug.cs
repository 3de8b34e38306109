/*
 * Static logging methods whose bodies are empty, so each message passed in is dropped.
 */
using UnityEngine;

public class DevDebug : MonoBehaviour
{
    public static void Log(string logString)
    {
    }

    public static void LogError(string logString)
    {
    }

    public static void LogErrorDralara(string logString)
    {
    }
}
