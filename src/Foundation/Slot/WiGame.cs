using Phantom;
using UnityEngine;

using RENNOTIA.Foundation.Slot;

using Phantom;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Base game whose hooks do nothing. The controller calls Update, HandleInput and Draw, in that
	/// order, once assets are loaded.
	/// </summary>
	public class WiGame
	{
		/// <summary>
		/// These static flags are shared by every game instance.
		/// </summary>
		public static bool CONFIG_IsFirstTimePlayer = false;
		public static bool CONFIG_IsCheatingEnabled = false;
		
		public static bool CONFIG_NeedToResetReels = false;
		
		public bool bIsPaused = false;
		public bool bHasFocus = true;
		public bool bDoneLoadingAssets = false;
		public bool bHaveHandledInputEvent = false;
		public bool bInputDisabled = false;
		
		public virtual void Update()
		{
			
		}
		
		public virtual void Draw()
		{
			
		}
		
		public virtual void UpdateOverSlotBar()
		{
			
		}
		
		public virtual void DrawOverSlotBar()
		{
			
		}
		
		public virtual bool HandleInput()
		{
			// Clears the handled flag and reports that no input was consumed.
			bHaveHandledInputEvent = false;
			return false;
		}
		
		public virtual void DeInit()
		{
			
		}
		
		public virtual void OnApplicationFocus( bool focus )
		{
			bHasFocus = focus;
		}
		
		public virtual void OnApplicationPause( bool pause )
		{
			bIsPaused = pause;
		}

		public virtual void SetCurrentDenom( SlotMachineDenominations newDenom )
		{
			// Nothing to do in base class, this is here to allow easy use of the denom stuff in derived games
		}
		
		public virtual void SetDreamworld( bool newDreamworld )
		{
			// Nothing to do in base class, this is here to allow easy use of the dreamworld stuff
		}
		
		public virtual bool GetDreamworld()
		{
			// Returns true by default.
			return true;
			// Nothing to do in base class, this is here to allow easy use of dreamworld stuff
		}
	}
}
