/*
 * Device facts: a settable UUID, DPI, physical screen size, maximum texture size and manufacturer.
 */
using UnityEngine;

namespace RENNOTIA.Client
{	
	public interface ISGDevice
	{	
		string UUID { get; set; }
		float DPI { get; }
		float ScreenPhysicalSize { get; }
		int MaxTextureSize { get; }
		string Manufacturer { get;}

		/// <summary>
		/// The legacy platform depends on the isHD argument the caller passes.
		/// </summary>
		SGLegacyPlatform GetLegacyPlatform(bool isHD);
	}
}
