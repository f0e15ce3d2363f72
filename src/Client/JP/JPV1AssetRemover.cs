/*
 * On Awake, deletes every .unity3d file directly inside the persistent data folder; subfolders are
 * not searched.
 */
using UnityEngine;

namespace RENNOTIA.Client.JP
{
	public class JPV1AssetRemover : MonoBehaviour
	{
		public void Awake ()
		{
			foreach (string f in System.IO.Directory.GetFiles(Application.persistentDataPath, "*.unity3d")) {
				System.IO.File.Delete (f);
			}
		}
	}
}
