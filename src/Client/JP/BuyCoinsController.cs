/*
 * Drives the buy-coins button. A click opens the coin store and broadcasts an analytics event
 * tagged "lobby" or "slot". The spam-protection call disables the button, and it is turned back on
 * when the store closes. It is also off while a slot reports play in progress and on again when
 * play stops. Handlers registered in Start are removed in OnDestroy.
 */
using UnityEngine;
using System.Collections;
using NLog;
using UnityEngine.UI;

namespace RENNOTIA.Client.JP
{
	
	public class BuyCoinsController : JPMonoBehaviour {
		Button buttonComponent;
    protected override void Awake()
    {
      base.Awake();
      // Cached in Awake so the handlers below can toggle it; they require a Button on this same
      // GameObject.
      buttonComponent = gameObject.GetComponent<Button>();
    }
		void Start () {
      Client.Add<StoreClosedEvent>(HandleStoreClosedEvent);
      Client.Add<IJPSlotInPlay>(HandleSlotInPlay, uint.MaxValue);
		}

    void OnDestroy()
    {
      Client.Remove<StoreClosedEvent>(HandleStoreClosedEvent);
      Client.Remove<IJPSlotInPlay>(HandleSlotInPlay);
    }

		public void HandleBuyCoinsButton()
		{
			Client.StoreService.ShowStore(JPStoreTypes.BuyCoins);

      // Every state other than LobbyScreen is reported as "slot".
      if (Client.CurrentState == GameState.LobbyScreen)
      {
        Broadcast(new UIButtonAnalyticsEvent(AnalyticsButtonType.BuyCoins, "lobby"));
      }
      else
      {
        Broadcast(new UIButtonAnalyticsEvent(AnalyticsButtonType.BuyCoins, "slot"));
      }
		}

    public void ButtonSpamProtection()
    {
      StartCoroutine(StartButtonSpamProtection());
    }

	  protected IEnumerator StartButtonSpamProtection()
    {
			// The button stays disabled after this coroutine ends; only a StoreClosedEvent or a
			// not-in-play slot event makes it interactable again.
			buttonComponent.interactable = false;
			yield return null;
    }

    public void HandleStoreClosedEvent(StoreClosedEvent evt)
    {
	    buttonComponent.interactable = true;
    }

    protected void HandleSlotInPlay(IJPSlotInPlay inPlay)
    {
        if(inPlay.InPlay)
        {
           buttonComponent.interactable = false;
        }
        else
        {
           buttonComponent.interactable = true;
        }
    }
	}
}
