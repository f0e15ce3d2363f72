using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation
{
    /// <summary>
    /// Shares one material per texture, tint and shader. A null shader means the default one.
    /// </summary>
    public class PhantomMaterialManager
    {
        private const string DefaultShaderName = "Unlit/Transparent";

        private static PhantomMaterialManager instance;

        private Dictionary<(Texture2D, Color32, Shader), Material> materials = new Dictionary<(Texture2D, Color32, Shader), Material>();

        public static PhantomMaterialManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new PhantomMaterialManager();
                }
                return instance;
            }
        }

        /// <summary>
        /// Made on first request, then the same material for the same three values.
        /// </summary>
        public Material this[Texture2D texture, Color32 color, Shader shader]
        {
            get
            {
                Material material;
                if (!materials.TryGetValue((texture, color, shader), out material))
                {
                    material = new Material(shader != null ? shader : Shader.Find(DefaultShaderName));
                    material.name = texture != null ? texture.name : string.Empty;
                    material.color = color;
                    materials.Add((texture, color, shader), material);
                }
                return material;
            }
        }

        /// <summary>
        /// Destroys every shared material; the next Instance starts empty.
        /// </summary>
        public static void Release()
        {
            if (instance != null)
            {
                foreach (Material material in instance.materials.Values)
                {
                    Object.Destroy(material);
                }
                instance = null;
            }
        }
    }
}
