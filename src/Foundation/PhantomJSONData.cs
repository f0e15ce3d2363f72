using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json.Linq;
using UnityEngine;

namespace RENNOTIA.Foundation
{
    /// <summary>
    /// The frames of one or more sprite-sheet atlases. Each atlas is a JSON text asset of the
    /// common sheet format, its frames as an object keyed by name or as an array with "filename":
    /// { "frames": { "coin.png": { "frame": { "x": 0, "y": 0, "w": 64, "h": 64 } } },
    ///   "meta": { "size": { "w": 256, "h": 256 } } },
    /// paired with the texture at the same index. Frames are found by name without extension.
    /// </summary>
    public class PhantomJSONData
    {
        public class Frame
        {
            public Texture2D texture;
            /// <summary>
            /// In pixels of the sheet, y down.
            /// </summary>
            public Rect pixelRect;
            public float sheetWidth;
            public float sheetHeight;
        }

        private Dictionary<string, Frame> frames = new Dictionary<string, Frame>();

        /// <summary>
        /// Reads jsonDirectory + each file name from the bundle. An atlas that is missing is
        /// skipped; a later atlas replaces a frame of the same name.
        /// </summary>
        public void Load(PhantomAssetBundle bundle, string[] jsonFiles, string jsonDirectory, Texture2D[] textures)
        {
            for (int i = 0; i < jsonFiles.Length; i++)
            {
                TextAsset json = bundle.Load(jsonDirectory + jsonFiles[i], typeof(TextAsset)) as TextAsset;
                if (json == null)
                {
                    continue;
                }
                JObject sheet = JObject.Parse(json.text);
                float sheetWidth = (float)(sheet["meta"]?["size"]?["w"] ?? (textures[i] != null ? textures[i].width : 1));
                float sheetHeight = (float)(sheet["meta"]?["size"]?["h"] ?? (textures[i] != null ? textures[i].height : 1));
                IEnumerable<JToken> entries = sheet["frames"] is JArray list ? (IEnumerable<JToken>)list : ((JObject)sheet["frames"]).Properties();
                foreach (JToken entry in entries)
                {
                    string name = entry is JProperty p ? p.Name : (string)entry["filename"];
                    JToken rect = (entry is JProperty q ? q.Value : entry)["frame"];
                    frames[Path.GetFileNameWithoutExtension(name)] = new Frame
                    {
                        texture = textures[i],
                        pixelRect = new Rect((float)rect["x"], (float)rect["y"], (float)rect["w"], (float)rect["h"]),
                        sheetWidth = sheetWidth,
                        sheetHeight = sheetHeight
                    };
                }
            }
        }

        /// <summary>
        /// null when no atlas holds the frame.
        /// </summary>
        public Frame GetFrame(string name)
        {
            Frame frame;
            frames.TryGetValue(Path.GetFileNameWithoutExtension(name), out frame);
            return frame;
        }

        /// <summary>
        /// The names that start with prefix, in order, so "walk_000" comes before "walk_001".
        /// </summary>
        public List<string> GetFrameNames(string prefix)
        {
            List<string> names = new List<string>();
            foreach (string name in frames.Keys)
            {
                if (name.StartsWith(prefix, System.StringComparison.Ordinal))
                {
                    names.Add(name);
                }
            }
            names.Sort(System.StringComparer.Ordinal);
            return names;
        }
    }
}
