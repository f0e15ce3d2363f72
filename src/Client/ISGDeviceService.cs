/*
 * Device service that adds Wi-Fi state, a legacy platform as a property, an asset platform and
 * DPI-scaled GUI support to the device facts.
 */
using Newtonsoft.Json;
using UnityEngine;

using System;
 
namespace RENNOTIA.Client
{
	public interface ISGDeviceService : IDisposable, ISGLogging, ISGService, ISGJsonReference
	{	
		string UUID { get; set; }
		bool IsWiFiConnected { get; }
		float DPI { get; }
		float ScreenPhysicalSize { get; }
		int MaxTextureSize { get; }
		string Manufacturer { get; }
		SGLegacyPlatform LegacyPlatform { get; }

		/// <summary>
		/// BeginDPIScaledGUI returns a Rect and has a matching EndDPIScaledGUI call.
		/// </summary>
		Rect BeginDPIScaledGUI();
		void EndDPIScaledGUI();
		SGAssetPlatform AssetPlatform();
	}
}
