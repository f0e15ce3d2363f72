namespace RENNOTIA.Foundation
{
    public static class AssetMapUtil
    {
        /// <summary>
        /// Names get no separator between base and number, e.g. "Tile01".
        /// </summary>
        public static void PopulateStringArray(string[] strArray, string baseName)
        {
            PopulateStringArray(strArray, baseName, string.Empty);
        }

        public static void PopulateStringArray(string[] strArray, string baseName, string separator)
        {
            for (int i=0; i < strArray.Length; ++i)
            {
                strArray[i] = baseName + separator;
                // Numbers 1 to 9 are padded to two digits, so "Tile" with "_" over 11 slots gives
                // "Tile_01" to "Tile_09", then "Tile_10" and "Tile_11".
                if (i < 9)
                {
                    strArray[i] += "0";
                }
                strArray[i] += (i + 1).ToString();
            }
        }
    }

}
