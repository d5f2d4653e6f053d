/*
 * Passes logging calls straight through to Unity's Debug console, and appends raw text to a file
 * under Application.persistentDataPath via FileHelper.AppendText.
 */
using System;
using UnityEngine;

namespace mj.modular
{
    public class Logger
    {
        public static void Log(object logInfo)
        {
            Debug.Log(logInfo);
        }

        public static void LogWarning(object logInfo)
        {
            Debug.LogWarning(logInfo);
        }

        public static void LogError(object logInfo)
        {
             // Throws on null logInfo.
             Debug.LogError(logInfo.ToString());
        }

        public static void LogException(Exception exp)
        {
            Debug.LogException(exp);
        }

        public static void LogToFile(string logTxt, string fileName)
        {
            // Adds no newline, so each entry must carry its own line break to stay separate.
            FileHelper.AppendText(UnityEngine.Application.persistentDataPath + "//" + fileName, logTxt);
        }
    }
}
