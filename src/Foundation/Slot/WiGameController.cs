/*
 * Hosts a WiGame inside Unity. Awake sets up text and passes the GameRenderer found on
 * "ParentObject" to the drawing utilities. Each frame refreshes text and particles, starts a
 * render, and only after assets finish loading runs game update, input and draw in that order.
 * myGame is null after Awake, and Update and OnDestroy use it without the null check the focus and
 * pause handlers make.
 */
using UnityEngine;
using System.Collections;
using Phantom;

using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot
{
	public class WiGameController : MonoBehaviour
	{
		public WiGame myGame;
		public GameRenderer gameRenderer;
	
		public float pauseTimestamp = 0;
		
		public virtual void Awake()
		{
			PhantomText.Initialize();
			
			myGame = null;
			
			gameRenderer = GameObject.Find( "ParentObject" ).GetComponent<GameRenderer>();
			DrawUtils.SetGameRenderer( gameRenderer );
			PhantomTexture.SetGameRenderer( gameRenderer );
		}
		
		public virtual IEnumerator Start()
		{
			
			return null;
		}
		
		public virtual void OnDestroy()
		{
			myGame.DeInit();
			
			PhantomText.DeInitialize();
			SlotEventDispatcher.DeInit();
		}

		// Update is called once per frame
		public virtual void Update ()
		{
			PhantomText.UpdateAllObjects();
			NewPhantomParticleSystem.UpdateAllObjects();
			
			DrawUtils.StartRender();
			
			if ( myGame.bDoneLoadingAssets == true )
			{
				myGame.Update();
				
				myGame.HandleInput();
				
				myGame.Draw();
			}
		}
		
		public virtual void OnApplicationFocus( bool focus )
		{
			if ( myGame != null )
			{
				myGame.OnApplicationFocus( focus );
			}
		}
		
		public virtual void OnApplicationPause( bool pause )
		{
			if ( pause == true )
			{
				pauseTimestamp = Time.time;
			}
			else
			{
				// Time.time is in seconds, so pausing at 10 and resuming at 25 adds 15 to the
				// offset.
				PhantomUtil.timeOffset += Time.time - pauseTimestamp;
			}
			
			if ( myGame != null )
			{
				myGame.OnApplicationPause( pause );
			}
		}
	}
}
