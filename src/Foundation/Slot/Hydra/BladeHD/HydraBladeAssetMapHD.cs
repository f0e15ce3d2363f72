/*
 * Lists the files to load from one slot-game asset bundle, then binds the loaded assets to public
 * fields for other code to use. InitAssetConfigs builds a single AssetConfig that names every
 * file, and adds it to the inherited assetConfigs. InitializeAssets fetches assets by the same ids
 * and stores them in fields and arrays. Both methods build ids from identical loops and the same
 * multiplier table, so a change to one loop or table must be made in the other too.
 */
using UnityEngine;
using System.Xml.Linq;
using RENNOTIA.Foundation.Slot.Hydra.BladeHD;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD
{
	/// <summary>
	/// The Atlas passed to the constructor is only handed on to AssetMap.
	/// </summary>
	public class HydraBladeAssetMapHD : AssetMap
	{
		
		//Samples
		public PhantomArrayList<PhantomSample> pSamples_BladeReelspin;
		public PhantomSample pSample_ReelStop;
		public PhantomSample pSample_Bells;
		
		//Fonts
		public PhantomFont pFont_Meter;
		public PhantomFont pFont_Blue;
		public PhantomFont pFont_BigWinFont;

		//Blade Particles
		public NewPhantomParticleSystem pParticle_CoinSpray;
		public NewPhantomParticleSystem pParticle_Jewels;
		public NewPhantomParticleSystem pParticle_BladeHoG;
		public NewPhantomParticleSystem pParticle_BladeWinMeter;
		
		//Textures
		public PhantomTexture pTexture_WinMeterFlash;
		public PhantomTexture pTexture_BigWinMeter;
		public PhantomTexture pTexture_BonusGuarantee;
		/// <summary>
		/// Index i holds the bang-up for the i-th value of samplesTouse, so the size 21 must equal
		/// that table's length; for example, index 11 holds BB3Bangup_15X.
		/// </summary>
		public PhantomSample[] pSamples_BladeBangUps = new PhantomSample[21];
		/// <summary>
		/// Parallel to pSamples_BladeBangUps: the same index gives the same multiplier, with
		/// _Stinger added to the id.
		/// </summary>
		public PhantomSample[] pSamples_BladeStingers = new PhantomSample[21];
		/// <summary>
		/// Index i holds BTriggerNewBB3EQ(i+1).
		/// </summary>
		public PhantomSample[] pSamples_BladeBonusTrigs = new PhantomSample[6];
		/// <summary>
		/// InitializeAssets replaces these initial instances with the samples registered under the
		/// SND_ ids.
		/// </summary>
		public PhantomSample pSample_BTriggerNewBB3EQ1 = new PhantomSample();
		public PhantomSample pSample_BTriggerNewBB3EQ2 = new PhantomSample();
		public PhantomSample pSample_BTriggerNewBB3EQ3 = new PhantomSample();
		public PhantomSample pSample_BTriggerNewBB3EQ4 = new PhantomSample();
		public PhantomSample pSample_BTriggerNewBB3EQ5 = new PhantomSample();
		public PhantomSample pSample_BTriggerNewBB3EQ6 = new PhantomSample();

		public CoordLoader pCoords;

		//Constructor
		public HydraBladeAssetMapHD (Atlas atlas) : base (atlas)
		{
		}
		//Asset Configs
		override protected void InitAssetConfigs ()
		{
		    // Every entry added below belongs to this one bundle config.
		    AssetConfig config = new AssetConfig("HydraBladeHD.unity3d");
			config.AddFileToLoad(new AssetData("BladeHDCoords", AssetType.Text));
			
			config.AddFileToLoad(new JsonAssetData("Alpha"));
			
			// InitializeAssets fetches these particle systems with GetNewParticleSystem, using the
			// same names.
			config.AddFileToLoad(new WrappedAssetData("BladeCoinspray", typeof(NewPhantomParticleSystem)));
			config.AddFileToLoad(new WrappedAssetData("BladeJewels", typeof(NewPhantomParticleSystem)));
			config.AddFileToLoad(new WrappedAssetData("BladeWinMeter", typeof(NewPhantomParticleSystem)));
			config.AddFileToLoad(new WrappedAssetData("BladeHoG", typeof(NewPhantomParticleSystem)));
			
			// The loop runs i from 1 to 9, so it registers nine reel-spin ids,
			// ReelSpin1_Blade2Point0 through ReelSpin9_Blade2Point0.
			for(int i = 1; i < 10; i++) {
				string sampleId = "ReelSpin" + i + "_Blade2Point0";
				config.AddFileToLoad(new AssetData(sampleId, AssetType.Audio));
			}
			
			// Each of the 21 values yields two ids; for example, 75 gives BB3Bangup_75X and
			// BB3Bangup_75X_Stinger.
			int[] samplesTouse = new int[]{1,2,3,4,5,6,7,8,9,10,12,15,20,30,40,50,75,100,150,200,300};
			
			for(int i=0;i < samplesTouse.Length;i++) {
				string sampleId = "BB3Bangup_" + samplesTouse[i] + "X";
				config.AddFileToLoad(new AssetData(sampleId, AssetType.Audio));
				// Appending to the bang-up id makes it the prefix of the stinger id.
				sampleId += "_Stinger";
				config.AddFileToLoad(new AssetData(sampleId, AssetType.Audio));
			}
			
			for(int i = 1; i < 7; i++) {
				string sampleId = "BTriggerNewBB3EQ" + i;
				config.AddFileToLoad(new AssetData(sampleId, AssetType.Audio));
			}
			
			config.AddFileToLoad(new AssetData("ReelStopBB3v2", AssetType.Audio));
			config.AddFileToLoad(new AssetData("BellMedium1", AssetType.Audio));
			
			//Fonts
			config.AddFileToLoad(new JsonAssetData("Fonts"));	
			
			// These files are registered a second time under SND_ ids, which InitializeAssets uses
			// to fill the single pSample_BTriggerNewBB3EQ fields.
			config.AddFileToLoad(new AssetData(
					"SND_BTriggerNewBB3EQ1", 
					"BTriggerNewBB3EQ1", 
					AssetType.Audio));
						
			config.AddFileToLoad(new AssetData(
					"SND_BTriggerNewBB3EQ2", 
					"BTriggerNewBB3EQ2", 
					AssetType.Audio));
			
			config.AddFileToLoad(new AssetData(
					"SND_BTriggerNewBB3EQ3", 
					"BTriggerNewBB3EQ3", 
					AssetType.Audio));
			
			config.AddFileToLoad(new AssetData(
					"SND_BTriggerNewBB3EQ4", 
					"BTriggerNewBB3EQ4", 
					AssetType.Audio));
			
			config.AddFileToLoad(new AssetData(
					"SND_BTriggerNewBB3EQ5", 
					"BTriggerNewBB3EQ5", 
					AssetType.Audio));
			
			config.AddFileToLoad(new AssetData(
					"SND_BTriggerNewBB3EQ6", 
					"BTriggerNewBB3EQ6", 
					AssetType.Audio));
	        
	        assetConfigs.Add(config);          
		}

		//Initialize Assets
		override protected void InitializeAssets ()
		{
		    // A fresh list is made on each call, so repeated calls don't add entries twice.
		    pSamples_BladeReelspin = new PhantomArrayList<PhantomSample>();
			for(int i = 1; i < 10; i++) {
				string sampleId = "ReelSpin" + i + "_Blade2Point0";
				pSamples_BladeReelspin.Add(GetPhantomSample(sampleId));
			}
			
			int[] samplesTouse = new int[]{1,2,3,4,5,6,7,8,9,10,12,15,20,30,40,50,75,100,150,200,300};
			
			for(int i=0;i < samplesTouse.Length;i++) {
				string sampleId = "BB3Bangup_" + samplesTouse[i] + "X";
				pSamples_BladeBangUps[i] = GetPhantomSample(sampleId);
				sampleId += "_Stinger";
				pSamples_BladeStingers[i] = GetPhantomSample(sampleId);
			}
			
			// The index starts at zero and the id at one, so i = 0 fetches BTriggerNewBB3EQ1.
			for(int i = 0; i < 6; i++) {
				string sampleId = 
				"BTriggerNewBB3EQ" + (i + 1);
				pSamples_BladeBonusTrigs[i] = GetPhantomSample(sampleId);
			}
			
			pSample_ReelStop = GetPhantomSample("ReelStopBB3v2");			
			pSample_Bells = GetPhantomSample("BellMedium1");
			pSample_BTriggerNewBB3EQ1 = GetPhantomSample("SND_BTriggerNewBB3EQ1");
			pSample_BTriggerNewBB3EQ2 = GetPhantomSample("SND_BTriggerNewBB3EQ2");
			pSample_BTriggerNewBB3EQ3 = GetPhantomSample("SND_BTriggerNewBB3EQ3");
			pSample_BTriggerNewBB3EQ4 = GetPhantomSample("SND_BTriggerNewBB3EQ4");
			pSample_BTriggerNewBB3EQ5 = GetPhantomSample("SND_BTriggerNewBB3EQ5");
			pSample_BTriggerNewBB3EQ6 = GetPhantomSample("SND_BTriggerNewBB3EQ6");
			
			//Fonts	
			pFont_Meter = GetPhantomFont("Fonts", "MeterFont_");
			pFont_Blue = GetPhantomFont("Fonts", "BlueFont_");
			pFont_BigWinFont = GetPhantomFont("Fonts", "BigWinFont_");
	        
	        //Particles
			pParticle_CoinSpray = GetNewParticleSystem("BladeCoinspray");
			pParticle_Jewels = GetNewParticleSystem("BladeJewels");
			pParticle_BladeHoG = GetNewParticleSystem("BladeHoG");
			pParticle_BladeWinMeter = GetNewParticleSystem("BladeWinMeter");
			pTexture_BonusGuarantee = GetPhantomTextureFromJSON("BonusGuarantee");
			// Reads the BladeHDCoords text asset, which is registered first in InitAssetConfigs.
			pCoords = GetCoordLoader("BladeHDCoords");
		}
	}
}
