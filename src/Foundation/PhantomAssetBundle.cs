/*
 * Loads assets from a Unity asset bundle file or, when no bundle is open, from Resources, and
 * keeps a reference count for each loaded object that all instances share. Init opens the bundle:
 * an uncompressed file opens at once, while a compressed one starts a WWW request that Load
 * collects later, and ReadyForLoad reports when that request has finished. Each successful Load
 * records the object in this instance's list and in the static count map. Flush releases this
 * instance's records and frees objects whose count reaches zero, while Unload only unloads the
 * bundle and unused resources.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

namespace RENNOTIA.Foundation
{
	public class PhantomAssetBundle
	{
		public string resourcePrefix;
		public static string urlPrefix;
		public static string PersistentDataRelativePath = null;//A relative path to load bundles from instead of the platform default

		public PhantomAssetBundle() { }

		/// <summary>
		/// Because it is static, this flag decides how every later Init call opens its file.
		/// </summary>
		public static bool compressed = false;
		private WWW www;
		private AssetBundle assetBundle;
		/// <summary>
		/// Holds one entry per successful Load on this instance, duplicates included, so Flush
		/// drops exactly as many references as were added.
		/// </summary>
		private PhantomArrayList<Object> loadedObjects = new PhantomArrayList<Object>();
		/// <summary>
		/// All instances share this map. For example, a texture loaded twice here and once through
		/// another bundle has a count of 3; flushing this bundle lowers it to 1 and keeps it
		/// loaded.
		/// </summary>
		private static Dictionary<Object, int> objectReferenceCountMap = new Dictionary<Object, int>();
		
		public void Init( string filename ) 
		{
			Init(filename, 0);
		}

		public void Init( string filename, string resourcePath ) 
		{
			Init(filename, 0, resourcePath);
		}
		
		public void Init( string filename, int version) 
		{
			Init (filename, version, string.Empty);
		}
		
		public void Init( string filename, int version, string resourcePath ) 
		{
			resourcePrefix = resourcePath;
			assetBundle = null;
			www = null;
			
			// Only an empty resourcePath opens a bundle file. Any other value leaves both fields
			// null, so every Load goes to Resources with that path as its prefix.
			if( resourcePath == string.Empty )
			{
				string path = string.Empty;
				if(!string.IsNullOrEmpty(PersistentDataRelativePath))//Use relative path when one is set
				{
					path = PersistentDataRelativePath + filename;
				}
				else if(Application.isEditor)
				{
					path = StreamingDownloader.DestinationPath + filename;
	            }
	            else if (Application.platform == RuntimePlatform.WindowsPlayer)
	            {
	                // Bundles sit in the folder that holds the data folder
	                FileInfo dir = new FileInfo(Application.dataPath);
	                path = dir.Directory.FullName + System.IO.Path.DirectorySeparatorChar + filename;
	            }
	            else if (Application.platform == RuntimePlatform.OSXPlayer)
				{
	                // On OSX the data path lies inside the app package, so go up to the folder that holds the app
	                FileInfo dir = new FileInfo(Application.dataPath);
	                path = dir.Directory.Parent.FullName + System.IO.Path.DirectorySeparatorChar + filename;
				}
				else
				{
					path = Application.persistentDataPath + "/" + filename;
				}
				
				PhantomDebug.Log(PhantomDebug.DebugLevelEnum.MINOR, "Loading Asset Bundle at \"" + path + "\". Compressed: " + compressed);
			
				if( compressed )
				{
					// The compressed bundle is read asynchronously, and assetBundle stays null
					// until the first Load after the request.
					www = new WWW( "file://" + path );
				}
				else
				{		
					try
					{
						if (System.IO.File.Exists(path))
						{
							// A missing file only logs an error and leaves assetBundle null, so
							// later loads fall back to Resources. An exception while opening the
							// file logs an error and quits the application.
							assetBundle = AssetBundle.CreateFromFile( path );
						}
						else
						{
							Debug.LogError("Asset Bundle Does Not Exist: " + path);
						}
					}
	                catch
					{
						Debug.LogError("Error Loading Bundle: " + path);
						Application.Quit();
					}
				}
			}
		}
			
		/// <summary>
		/// True when there is no WWW request or the request has finished.
		/// </summary>
		public bool ReadyForLoad() { return ( www == null || www.isDone ); }
		public Object Load( string name ) { return Load( name, string.Empty ); }
		public Object[] LoadAll( System.Type type ) { return assetBundle.LoadAll( type ); }
		public Object Load( string name, string resourcePath  )
		{
			// The first load after a compressed Init takes the bundle from the request and
			// disposes of the request, so later loads use assetBundle directly.
			if ( www != null && assetBundle == null )
			{
				assetBundle = www.assetBundle;
				www.Dispose();
				www = null;
			}
			
			if ( assetBundle != null )
			{
				Object ret = assetBundle.Load( name );
				
				// A failed lookup logs, calls StopEditor and returns null without recording a
				// reference.
				if ( ret == null )
				{
					PhantomDebug.Log( PhantomDebug.DebugLevelEnum.MAJOR, "Error Loading Bundle Asset: " + assetBundle.name + name );
					SGSingleton<SGUtils>.Instance.StopEditor();
				}
				else
				{
					AddLoadedObjectReference(ret);
				}

				return ret;
			}
			else
			{
				// The path is the prefix, then resourcePath, then the name, so prefix Levels/,
				// path Art/ and name hero load Levels/Art/hero.
				Object ret = Resources.Load( resourcePrefix + resourcePath + name );
				
				if ( ret == null )
				{
					PhantomDebug.Log( PhantomDebug.DebugLevelEnum.MAJOR, "Error Loading Resource: " + resourcePrefix + resourcePath + name );
					SGSingleton<SGUtils>.Instance.StopEditor();
				}
				else
				{
					AddLoadedObjectReference(ret);
				}
				
				return ret;
			}
		}
		
		public Object Load( string name, System.Type type )
		{
			return Load(name, type, string.Empty);
		}

		/// <summary>
		/// Same flow as the untyped overload, except that the lookup is limited to the given type.
		/// </summary>
		public Object Load( string name, System.Type type, string resourcePath )
		{								
			if ( www != null && assetBundle == null )
			{
				assetBundle = www.assetBundle;
				www.Dispose();
				www = null;
			}
			
			if ( assetBundle != null )
			{
				Object ret = assetBundle.Load( name, type );
				
				if ( ret == null )
				{
					PhantomDebug.Log( PhantomDebug.DebugLevelEnum.MAJOR, "Error Loading Bundle Asset: " + assetBundle.name + name );
					SGSingleton<SGUtils>.Instance.StopEditor();
				}
				else
				{
					AddLoadedObjectReference(ret);
				}

				return ret;
			}
			else
			{
				Object ret = Resources.Load( resourcePrefix + resourcePath + name, type );
				
				if ( ret == null )
				{
					PhantomDebug.Log( PhantomDebug.DebugLevelEnum.MAJOR, "Error Loading Resource: " + resourcePrefix + resourcePath + name );
					SGSingleton<SGUtils>.Instance.StopEditor();
				}
				else
				{
					AddLoadedObjectReference(ret);
				}
				
				return ret;
			}
		}
		
		public void Unload() 
		{
			// Unloads with false, which in Unity keeps objects already loaded from the bundle
			// alive. Unlike Flush, it leaves the reference counts and loadedObjects untouched.
			if( www != null )
			{
				PhantomDebug.Log( PhantomDebug.DebugLevelEnum.TRIVIAL, "Unloading Bundle" );
				
				// Windows Phone doesn't like unload
				if( Application.platform != RuntimePlatform.WP8Player )
				{
					if( www.assetBundle != null )
					{
						www.assetBundle.Unload( false );
					}
				}
				
				www.Dispose();
				www = null;
				assetBundle = null;
			}
			else if( assetBundle != null )
			{
				PhantomDebug.Log( PhantomDebug.DebugLevelEnum.TRIVIAL, "Unloading Bundle" );

				// Windows Phone doesn't like unload
				if( Application.platform != RuntimePlatform.WP8Player )
				{
					assetBundle.Unload( false );
				}
			}
	    	   	
			Resources.UnloadUnusedAssets();
		}

		/// <summary>
		/// Unloads with true, which in Unity also destroys objects loaded from the bundle, and then
		/// drops one shared reference for each recorded load.
		/// </summary>
		public void Flush()
		{
			if( www != null )
			{
				PhantomDebug.Log( PhantomDebug.DebugLevelEnum.TRIVIAL, "Unloading Bundle" );

				if( www.assetBundle != null )
				{
					www.assetBundle.Unload( true );
				}

				www.Dispose();
				www = null;
				assetBundle = null;
			}
			else if( assetBundle != null )
			{
				PhantomDebug.Log( PhantomDebug.DebugLevelEnum.TRIVIAL, "Unloading Bundle" );

				assetBundle.Unload( true );
				assetBundle = null;
			}

	        // Unload all the loaded objects from the cached bundle
	        for (int i = 0; i < loadedObjects.Count; ++i)
	        {
	            RemoveLoadedObjectReference(loadedObjects[i]);
	        }
	        loadedObjects.Clear();
	        Resources.UnloadUnusedAssets();
		}

		public bool Contains( string name )
		{
			return assetBundle.Contains( name );
		}

	    private void AddLoadedObjectReference(Object obj)
	    {
			loadedObjects.PushBack(obj);

			if (!objectReferenceCountMap.ContainsKey(obj))
			{
				objectReferenceCountMap.Add(obj, 1);
			}
			else
			{
				objectReferenceCountMap[obj]++;
			}
		}

	    /// <summary>
	    /// Lowers the shared count. When the last reference goes, the object leaves the map and is
	    /// unloaded: an audio clip first has its cached sound data cleared, and a texture has its
	    /// shared material removed afterwards. An object that was never counted is ignored.
	    /// </summary>
	    private void RemoveLoadedObjectReference(Object obj)
	    {
			if (objectReferenceCountMap.ContainsKey(obj))
			{
				if (objectReferenceCountMap[obj] > 1)
				{
					objectReferenceCountMap[obj] -= 1;
				}
				else
				{
					if (obj.GetType() == typeof(AudioClip))
					{
	                    // Clear the cached audio data
						PhantomSample.UnloadSound((AudioClip)obj);
					}

					objectReferenceCountMap.Remove(obj);
					Resources.UnloadAsset(obj);

					if (obj.GetType() == typeof(Texture2D))
					{
						DrawUtils.GetGameRenderer().RemoveSharedMaterial((Texture2D)obj);
					}
				}
			}
		}
	}
}
