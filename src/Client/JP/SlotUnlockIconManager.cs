/*
 * One selectable slot icon in the slot-unlock popup. SetValues looks the id up in the client game
 * list and, when found, copies the slot's tier-one icon sprite, id and name; an id missing from
 * the list leaves everything unchanged. The popup reads SlotID and SlotName back when a player
 * picks and confirms the icon.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RENNOTIA.Client.JP
{
	[RequireComponent(typeof(Image))]
	public class SlotUnlockIconManager : JPMonoBehaviour 
	{
		//---------------------------------------------------------------------
		// Members
		//---------------------------------------------------------------------
		private string slotIconFileName;
		private string slotName;
		private int slotID;
		private GameObject slotIconPrefabGO;

		public Button button;

		//---------------------------------------------------------------------
		// Properties
		//---------------------------------------------------------------------
		public string SlotName
		{
			get
			{ 
				return slotName;
			}
			set
			{
				slotName = value;
			}
		}

		public int SlotID
		{
			get
			{ 
				return slotID;
			}
			set
			{
				slotID = value;
			}
		}

		private Image Image
		{
			get; set;
		}

		//---------------------------------------------------------------------
		// Init
		//---------------------------------------------------------------------
		private void Awake()
		{
			base.Awake();

			// RequireComponent guarantees an Image here, and SetValues relies on this reference
			// being set in Awake.
			Image = GetComponent<Image>();
		}

		//---------------------------------------------------------------------
		// Interface
		//---------------------------------------------------------------------

		public void SetValues(int iSlotID)
		{
			JPSlotData tempSlot = new JPSlotData();

			if (this.Client.GameListService.gameListClient.TryGetValue(iSlotID, out tempSlot))
			{
				Image.sprite = Client.Assets.CreateInstance<Image>(JPUtils.GetSlotIconAssetName(iSlotID, SlotIconTier.Tier1)).sprite;
				slotID = iSlotID;
				slotName = tempSlot.Name;
			}

		}
	}
}
