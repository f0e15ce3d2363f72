using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The assets of one game (or one family of games), held in public fields: a subclass
	/// registers its bundle's files in InitAssetConfigs and fills its fields in InitializeAssets
	/// once its loader has loaded them. The art of the Hydra games is not in the repository: a
	/// texture, tile map, font, sound, particle system or composition is a blank placeholder.
	/// The math and coordinate text assets are read from the resources by name.
	/// </summary>
	public abstract class AssetMap : ILoadable
	{
		protected int viewWidth = 1280;
		protected int viewHeight = 720;
		private ILoader loader;
		private PhantomJSONData atlasData = new PhantomJSONData();
		private PhantomArrayList<AssetConfig> configs = new PhantomArrayList<AssetConfig>();
		private ResourceHolder holder = new ResourceHolder();

		public LoadingState loadingState { get; private set; }
		public Action doneLoadingAssetMapCallBack { get; set; }
		public ResourceHolder resourceHolder { get { return holder; } }
		public PhantomArrayList<AssetConfig> assetConfigs { get { return configs; } }

		protected AssetMap(ILoader loader)
		{
			this.loader = loader;
		}

		public void Load()
		{
			loadingState = LoadingState.Loading;
			InitAssetConfigs();
			loader.Load(this, DoneLoading);
		}

		private void DoneLoading()
		{
			InitializeAssets();
			loadingState = LoadingState.Loaded;
			if (doneLoadingAssetMapCallBack != null)
			{
				doneLoadingAssetMapCallBack();
			}
		}

		public void Unload()
		{
			loader.Unload(this);
			configs.Clear();
			loadingState = LoadingState.Unloaded;
		}

		protected virtual void InitAssetConfigs() { }
		protected virtual void InitializeAssets() { }

		protected PhantomTexture GetPhantomTextureFromJSON(string name)
		{
			return GetPhantomTextureFromJSON(name, viewWidth, viewHeight);
		}

		protected PhantomTexture GetPhantomTextureFromJSON(string name, int width, int height)
		{
			return new PhantomTexture(atlasData, name, width, height);
		}

		protected PhantomTileMap GetPhantomTileMap(string[] frames)
		{
			return GetPhantomTileMap(frames, viewWidth, viewHeight);
		}

		/// <summary>
		/// A tile map with a tile for each frame name.
		/// </summary>
		protected PhantomTileMap GetPhantomTileMap(string[] frames, int width, int height)
		{
			return new PhantomTileMap(GetPhantomTextureFromJSON(frames[0], width, height), 0f, 0f, 1, 1, frames.Length, 1, 0, frames.Length, 1f);
		}

		protected PhantomFont GetPhantomFont(string file, string prefix)
		{
			return new PhantomFont(atlasData, prefix, viewWidth, viewHeight);
		}

		protected PhantomSample GetPhantomSample(string name)
		{
			return new PhantomSample();
		}

		protected NewPhantomParticleSystem GetNewParticleSystem(string name)
		{
			return new NewPhantomParticleSystem();
		}

		protected PhantomParticleSystem GetParticleSystem(string name)
		{
			return new PhantomParticleSystem();
		}

		protected AnimatingAEComposition GetAeComposition(string name)
		{
			return new AnimatingAEComposition();
		}

		protected MathLoader GetMathLoader(string name)
		{
			return new MathLoader(Resources.Load<TextAsset>(name).text);
		}

		protected CoordLoader GetCoordLoader(string name)
		{
			return new CoordLoader(Resources.Load<TextAsset>(name).text);
		}
	}
}
