using UnityEngine;

namespace RENNOTIA.Foundation
{
    public static class StreamingDownloader
    {
        /// <summary>
        /// The folder downloaded bundles are written to, under Application.persistentDataPath. It
        /// ends with a separator, so a file name is appended directly.
        /// </summary>
        public static string DestinationPath
        {
            get { return Application.persistentDataPath + "/"; }
        }
    }
}
