using UnityEngine;

namespace RENNOTIA.Foundation
{
    public static class PhantomUtil
    {
        /// <summary>
        /// The game clock in milliseconds, from Time.time.
        /// </summary>
        public static float PhantomGetTimeMS()
        {
            return Time.time * 1000.0f;
        }
    }
}
