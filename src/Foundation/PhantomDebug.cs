using UnityEngine;

namespace RENNOTIA.Foundation
{
    /// <summary>
    /// Levelled log through UnityEngine.Debug: MAJOR goes out as an error, the other levels as plain
    /// messages, each tagged with its level.
    /// </summary>
    public static class PhantomDebug
    {
        public enum DebugLevelEnum
        {
            TRIVIAL,
            MINOR,
            MAJOR,
        }

        public static void Log(DebugLevelEnum level, string message)
        {
            if (level == DebugLevelEnum.MAJOR)
            {
                Debug.LogError("[" + level + "] " + message);
            }
            else
            {
                Debug.Log("[" + level + "] " + message);
            }
        }
    }
}
