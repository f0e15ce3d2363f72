using System;
using Newtonsoft.Json;
using UnityEngine;

namespace RENNOTIA.Client
{
	/// <summary>
	/// Facts of the device from the engine. UUID is the device's own id unless one was set, which
	/// is kept in PlayerPrefs. A screen of 7 inches or more is HD.
	/// </summary>
	[JsonObject(MemberSerialization.OptIn)]
	public class SGDeviceService : SGService, ISGDeviceService, ISGDevice
	{
		private const string UUIDKey = "sg_device_uuid";
		private const float HDScreenInches = 7f;
		private Matrix4x4 unscaledGUIMatrix;

		public string UUID {
			get { return PlayerPrefs.GetString(UUIDKey, SystemInfo.deviceUniqueIdentifier); }
			set {
				PlayerPrefs.SetString(UUIDKey, value ?? string.Empty);
				PlayerPrefs.Save();
			}
		}

		public bool IsWiFiConnected {
			get { return Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork; }
		}

		/// <summary>
		/// 160 when the engine cannot tell.
		/// </summary>
		public float DPI {
			get { return Screen.dpi > 0 ? Screen.dpi : 160f; }
		}

		/// <summary>
		/// The screen's diagonal in inches.
		/// </summary>
		public float ScreenPhysicalSize {
			get { return Mathf.Sqrt(Screen.width * Screen.width + Screen.height * Screen.height) / DPI; }
		}

		public int MaxTextureSize {
			get { return SystemInfo.maxTextureSize; }
		}

		public string Manufacturer {
			get { return SystemInfo.deviceModel; }
		}

		public SGLegacyPlatform LegacyPlatform {
			get { return GetLegacyPlatform(ScreenPhysicalSize >= HDScreenInches); }
		}

		public SGLegacyPlatform GetLegacyPlatform(bool isHD) {
			switch (Client.Platform) {
			case SGClientPlatform.kindle:
				return SGLegacyPlatform.kindle;
			case SGClientPlatform.iOS:
				return isHD ? SGLegacyPlatform.iOSHD : SGLegacyPlatform.iOS;
			default:
				return isHD ? SGLegacyPlatform.androidHD : SGLegacyPlatform.android;
			}
		}

		/// <summary>
		/// Scales the GUI to 160 dpi units and returns the screen in those units.
		/// </summary>
		public Rect BeginDPIScaledGUI() {
			float scale = DPI / 160f;
			unscaledGUIMatrix = GUI.matrix;
			GUI.matrix = Matrix4x4.Scale(new Vector3(scale, scale, 1f));
			return new Rect(0f, 0f, Screen.width / scale, Screen.height / scale);
		}

		public void EndDPIScaledGUI() {
			GUI.matrix = unscaledGUIMatrix;
		}

		/// <summary>
		/// Large on an HD screen; high quality from 2048 texels, ultra from 4096.
		/// </summary>
		public SGAssetPlatform AssetPlatform() {
			int size = ScreenPhysicalSize >= HDScreenInches ? 1 : 0;
			int quality = MaxTextureSize >= 4096 ? 2 : MaxTextureSize >= 2048 ? 1 : 0;
			return (SGAssetPlatform)(size * 3 + quality);
		}
	}
}
