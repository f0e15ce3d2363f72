/*
 * Bootstraps the client from a configuration asset when no client exists yet. Awake pulls the
 * client type name out of the configuration text, finds that type, and calls the static Initialize
 * on the type's base class through reflection with the asset. It then continues with the base
 * controller's Awake.
 */
using System.Reflection;
using UnityEngine;

namespace RENNOTIA.Client {
    public class SGStartClientController : SGAsyncRequestController {
        [SerializeField]
        private TextAsset Configuration;

        protected override void Awake() {
            if (SGSingleton<SGGlobals>.Instance.Client == null) {
                // The type name is taken from the third line of the text, index 2 after splitting
                // on newlines. The method depends on the configuration's line layout, not on JSON
                // parsing.
                var line = Configuration.text.Split('\n')[2];
                var colonIndex = line.IndexOf(":");
                // The name is the text between the first pair of double quotes after the first
                // colon on that line.
                int start = line.IndexOf('"', colonIndex) + 1;
                int end = line.IndexOf('"', start);
                line = line.Substring(start, end - start);
                var clientType = SGSingleton<SGUtils>.Instance.FindType(line);
                // Initialize is looked up on the direct base class, so the configured type must
                // derive directly from the generic client class that declares it. Invoke passes
                // null as the target because the method is static.
                var parentType = clientType.BaseType;
                var initializeMethod = parentType.GetMethod("Initialize", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy | BindingFlags.IgnoreReturn);
                initializeMethod.Invoke(null, new object[] { Configuration });
            }
            base.Awake();
        }
    }
}
