/*
 * Shows one InfoText tile at a time and steps to the next after a fixed number of counted updates.
 * DoUpdatePrepWork counts updates while updating is on, IsReadyToChangeInfotext reports when the
 * count equals the limit, and ChangeInfotextAndResetPrepWork advances the tile index, wrapping at
 * iInfotextCount, and zeroes the count. Free-spin start and end events switch counting and drawing
 * off and on.
 */
using RENNOTIA.Foundation.Slot.Hydra.MoneyBurst.MysticalDragons;

namespace RENNOTIA.Foundation.Slot.Hydra.MoneyBurst.MysticalDragons
{
	// Sub-Class of HydraInfotextManager to implement an InfotextManager for the Mystical Dragons G2G game. The infotext
	// changes after a set number of updates, and is neither updated nor drawn while free spins are running.
	internal class MysticalDragonsInfotextManager : HydraInfotextManager 
	{		
		private PhantomSprite pSprite_Infotext;

		private int iNumUpdatesTillInfotextChange;
		private int iUpdateTracker;

		private bool bIsUpdating;

		public MysticalDragonsInfotextManager(int iNumInfotexts, int iNumUpdatesTillChange)	: base(iNumInfotexts)
		{	
			iNumUpdatesTillInfotextChange = iNumUpdatesTillChange;
			iUpdateTracker = 0;

			bIsUpdating = true;
		}

		public override void InitAssets(AssetMap assetMap)
		{
			base.InitAssets(assetMap);

			// Expects a MysticalDragonsAssetMap; the sprite is built from its InfoText tile map.
			MysticalDragonsAssetMap pAssetMap = assetMap as MysticalDragonsAssetMap;

			pSprite_Infotext = new PhantomSprite();
			pSprite_Infotext.CreateFromTileMap(pAssetMap.pTileMap_InfoText);
		}

		/// <summary>
		/// Needs InitAssets to have run first, since it positions the sprite created there.
		/// </summary>
		public void InitCoords(CoordLoader coords)
		{
			pSprite_Infotext.SetMidPosition(coords.GetNewMidPoint("InfoText"));
		}

		public override void Update()
		{
			base.Update();

			pSprite_Infotext.Update();
		}

		public override void Draw()
		{
			if(bIsUpdating)
			{
				base.Draw();

				pSprite_Infotext.Draw();
			}
		}

		// HydraInfotextManager.

		protected override bool IsReadyToChangeInfotext()
		{
			// Equality only: with a limit of 300, this becomes true right after the 300th counted
			// update.
			return iUpdateTracker == iNumUpdatesTillInfotextChange;
		}

		protected override void DoUpdatePrepWork()
		{
			if(bIsUpdating)
			{
				base.DoUpdatePrepWork();
			
				iUpdateTracker++;
			}
		}

		protected override void ChangeInfotextAndResetPrepWork()
		{
			base.ChangeInfotextAndResetPrepWork();

			UpdateInfotextTracker();
			TransInNewInfotext();

			// Reset after the tile change, so the next count starts from 0.
			iUpdateTracker = 0;
		}

		protected override void UpdateInfotextTracker()
		{
			iInfotextTracker++;

			// With 5 infotexts the index runs 0, 1, 2, 3, 4, then back to 0.
			if(iInfotextTracker == iInfotextCount)
			{
				iInfotextTracker = 0;
			}
		}

		// HydraInfotextManager.HydraInfotextManager().

		protected override void HandleSwitchInfotextSet(SlotEvent pEvent)
		{
			// Other event types leave the flag unchanged.
			switch(pEvent.eventType)
			{
				case SlotEventTypes.FREE_SPINS_STARTED:
					bIsUpdating = false;
					break;
				case SlotEventTypes.FREE_SPINS_ENDED:
					bIsUpdating = true;
					break;
			}
		}

		// MysticalDragonsInfotextManager.

		private void TransInNewInfotext()
		{
			pSprite_Infotext.SetCurrentTile(iInfotextTracker);
		}
	}
}
