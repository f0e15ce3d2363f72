using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using RENNOTIA.Client.JP;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Client.JP.QATools {
	public class QAToolsMainPanelController : JPMonoBehaviour {
		[SerializeField]
		private GameObject rootParentGO ;
	
		//QA Settings
		private bool bUnlockState = false;
		private bool slotInputEnabled = false;
	
		//Prefabs
		public GameObject resourceManagerPrefab;
		private JPResourceManager resourceManagerController;
	
		//Assets
		public Button musicButton;
		public Sprite music1;
		public Sprite music2;

		public void ToggleSlotLocks()
		{
			bUnlockState = !bUnlockState;
			RecordDictionary<JPSlotData> gamelist = Client.GameListService.gameListClient;

			foreach(JPSlotData gameData in gamelist.Values)
			{
				gameData.IsSlotLocked.Value = bUnlockState;
			}
		}

		public void DeactivateSelf()
		{
			rootParentGO.SetActive(false);
		}

		public IEnumerator SendHTTPRequest(string url)
		{
			WWW www = new WWW(url);
			yield return www;

		}

		public void ResetDailyBonus()
		{
			string platform = string.Empty;
			#if UNITY_ANDROID
			platform = "?platform=android";
			#endif
			
			string address = ((SGServerService)Client.Server).Url + "/daily_bonus/reset/" + Client.Records.Player.ID.ToString() + platform;
			StartCoroutine(SendHTTPRequest(address));

		}
	
		public void DisplayStats()
		{
			if(resourceManagerController != null)
			{
				resourceManagerController.gameObject.SetActive(!resourceManagerController.gameObject.activeSelf);
			}
			else
			{
				resourceManagerController = (Instantiate(resourceManagerPrefab) as GameObject).GetComponent<JPResourceManager>();
				resourceManagerController.Init (JPClient.Instance); 
			}
		}

		public void DisplayPopManagerStats()
		{
			Client.PopupManager.bDrawWindow = !Client.PopupManager.bDrawWindow;
		}
	
		public void ToggleSlotInput()
		{

			slotInputEnabled = !slotInputEnabled;

			if(slotInputEnabled) {
				Log("~~~ ENABLING SLOT INPUT ~~~");
				SlotEventDispatcher.Broadcast(new SlotEventEnableInput() );
			} else {
				Log("~~~ DISABLING SLOT INPUT ~~~");
				SlotEventDispatcher.Broadcast( new SlotEventDisableInput() );
			}
		}
	
	}
}
