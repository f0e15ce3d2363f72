using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using UnityEngine;

namespace RENNOTIA.Client
{
	/// <summary>
	/// Helpers for reading and writing the client configuration.
	/// </summary>
	public class SGClientUtils
	{
		protected SGClientUtils() {
		}

		/// <summary>
		/// Reference preservation writes "$id" first, so "$type" stands on the third line and
		/// service fields can point with "$ref" at the entries of "services". Interface-typed
		/// members carry their concrete type name. MonoBehaviour services are made as components on
		/// the "Services" object, the way the client makes them.
		/// </summary>
		public JsonSerializerSettings CreateConfigruationJsonSettings() {
			return new JsonSerializerSettings {
				PreserveReferencesHandling = PreserveReferencesHandling.Objects,
				TypeNameHandling = TypeNameHandling.Auto,
				Formatting = Formatting.Indented,
				ContractResolver = new ServiceContractResolver(),
			};
		}

		/// <summary>
		/// Empty when this is no branch build; otherwise one name per platform, version, fork and
		/// branch, used as a download folder and in cache file names.
		/// </summary>
		public string ComputeBranchBuildID(SGClientPlatform platform, int shortVersion, string fork, string branch) {
			if (String.IsNullOrEmpty(branch))
				return String.Empty;
			return platform + "-" + shortVersion + "-" + (String.IsNullOrEmpty(fork) ? "" : fork + "-") + branch;
		}

		private class ServiceContractResolver : DefaultContractResolver
		{
			protected override JsonObjectContract CreateObjectContract(Type objectType) {
				var contract = base.CreateObjectContract(objectType);
				if (typeof(MonoBehaviour).IsAssignableFrom(objectType)) {
					contract.DefaultCreator = () => {
						var services = GameObject.Find("Services");
						if (services == null) {
							services = new GameObject("Services");
							UnityEngine.Object.DontDestroyOnLoad(services);
						}
						SGSingleton<SGGlobals>.Instance.AllowAddMonoBehaviourService = true;
						return services.AddComponent(objectType);
					};
				}
				return contract;
			}
		}
	}
}
