/*
 * Drawer popup whose text comes from a delegate assigned after creation; it plays up and down
 * sounds on request and notifies the delegate before closing. Awake sets the animator's lobby
 * flag; Start waits for the delegate.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

namespace RENNOTIA.Client.JP
{
	public class DrawerManager : JPDelegatedPopup<IJPDrawerDelegate> 
	{
		//---------------------------------------------------------------------
		// Members
		//---------------------------------------------------------------------
		[SerializeField] private JPAudioSource upSound_AudSrc;
		[SerializeField] private JPAudioSource downSound_AudSrc;

		public Text text;

		//---------------------------------------------------------------------
		// Init
		//---------------------------------------------------------------------
		protected override void Awake()
		{
			base.Awake();

			bool inLobby;

			// Only the two lobby states count as in lobby; every other game state plays the
			// non-lobby animation.
			if (this.Client.CurrentState == GameState.LobbyLoading || this.Client.CurrentState == GameState.LobbyScreen)
			{
				inLobby = true;
			}
			else
			{
				inLobby = false;
			}

			Animator anim = GetComponent<Animator>();
			anim.SetBool("InLobby", inLobby);
		}
		
		//The object may not be entirely set up at Awake, but should be ready by start. Wait for data at Start.
		public override IEnumerator Start()
		{
			// Polls once per frame until the request assigns the delegate; reading TextToDisplay
			// earlier would dereference null.
			while (PopupDelegate == null)
			{
				yield return null;
			}
			
			// The first sibling is drawn beneath later siblings of the same parent in the UI.
			this.gameObject.transform.SetAsFirstSibling();
			text.text = PopupDelegate.TextToDisplay;

			StartCoroutine(base.Start());
		}

		//---------------------------------------------------------------------
		// Interface
		//---------------------------------------------------------------------

		public void PlayDownSound()
		{
			downSound_AudSrc.Play();
		}

		public void PlayUpSound()
		{
			upSound_AudSrc.Play();
		}

		public void Destroy()
		{
			Close();
		}

		public override void Close()
		{
			PopupDelegate.OnClose();

			base.Close();
		}
	}
}
