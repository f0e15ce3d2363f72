using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace RENNOTIA.Client.JP
{
    public static class JPExtensions
    {
        /// <summary>
        /// The MD5 of the UTF-8 text as 32 lowercase hex digits, as the server checks request keys.
        /// </summary>
        public static string Md5Sum(this string text)
        {
            var hex = new StringBuilder();
            using (MD5 md5 = MD5.Create())
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text)))
                    hex.Append(b.ToString("x2"));
            return hex.ToString();
        }

        /// <summary>
        /// Puts the list in a random order, in place (Fisher-Yates with UnityEngine.Random).
        /// </summary>
        public static void Shuffle<T>(this IList<T> list)
        {
            for (int i = list.Count - 1; i > 0; i--)
            {
                int j = UnityEngine.Random.Range(0, i + 1);
                T swap = list[i];
                list[i] = list[j];
                list[j] = swap;
            }
        }
    }
}
