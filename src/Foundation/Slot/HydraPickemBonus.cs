/*
 * Runs a pick-a-button bonus as a numbered substate machine. Each UpdateBonus call, once the dummy
 * timer sprite has no pending actions, starts the next media step, adds the duration it returns to
 * the current time and queues a dummy action until then. Substate 3 just waits for a click, which
 * moves to 4. After each pick the media controller chooses another pick or the unpicked reveal,
 * outro and payout. Update must also run each frame, since it advances the timer and the buttons.
 */
namespace RENNOTIA.Foundation.Slot {
	public class HydraPickemBonus {
		private int iSubstate;

		private ButtonEvent be_WinningButton;

		private IPickemBonusMediaController mediaController;

		private HydraPhantomButtonPalette pPalette_Buttons = new HydraPhantomButtonPalette();

		private PhantomSprite pSprite_DummyTimer = new PhantomSprite();

		public HydraPickemBonus(IPickemBonusMediaController myMediaController, HydraPhantomButtonPalette pPalette) {
			mediaController = myMediaController;
			pPalette_Buttons = pPalette;

			// Every child button of the palette reports its clicks to HandleButtonClicked.
			for (int i = 0; i < pPalette_Buttons.GetNumberOfChildren(); ++i) {
				pPalette_Buttons.SetChildButtonEventHandler(i, new HydraPhantomButton.HandleButtonEvent(HandleButtonClicked));
			}
		}

		public void Update() {
			pPalette_Buttons.Update();
			pSprite_DummyTimer.Update();
			mediaController.Update();
		}

		public void Draw() {
			mediaController.Draw();
		}

		public void UpdateBonus() {
			float currentTimeStamp = PhantomUtil.PhantomGetTimeMS();

			// While a queued media step is still playing, no substate advances.
			if (pSprite_DummyTimer.ActionsComplete()) {
				switch (iSubstate) {
				case 0:
					//-----activate all the buttons
					pPalette_Buttons.SetAllChildrenActive(true);
					
					mediaController.ResetGFX();
					
					++iSubstate;
					break;
					
				case 1:
					currentTimeStamp += mediaController.PlayIntro(currentTimeStamp);
					
					pSprite_DummyTimer.QueueDummyAction(currentTimeStamp, 0.0f);
					++iSubstate;
					break;
					
				case 2:
					if (!pPalette_Buttons.GetActive()) {
						pPalette_Buttons.SetActive(true);
					}
					
					currentTimeStamp += mediaController.PlayActivateButtons(currentTimeStamp);
					
					pSprite_DummyTimer.QueueDummyAction(currentTimeStamp, 0.0f);
					++iSubstate;
					break;
					
				case 4: //state 3 is handled by the button click.
					currentTimeStamp += mediaController.PlayShowPicked(currentTimeStamp, be_WinningButton.eventID);
					
					pSprite_DummyTimer.QueueDummyAction(currentTimeStamp, 0.0f);
					
					// Another pick returns to substate 2, which turns the palette back on;
					// otherwise the buttons stay off and the bonus moves on to reveal the unpicked
					// choices.
					if (mediaController.ShouldPickAgain(be_WinningButton.eventID)) {
						iSubstate = 2;
					} else {
						pPalette_Buttons.SetActive(false);
						iSubstate = 5;
					}
					break;
					
				case 5:
					currentTimeStamp += mediaController.PlayShowUnpicked(currentTimeStamp);
					
					pSprite_DummyTimer.QueueDummyAction(currentTimeStamp, 0.0f);
					++iSubstate;
					break;
					
				case 6:
					currentTimeStamp += mediaController.PlayOutro(currentTimeStamp);
					
					pSprite_DummyTimer.QueueDummyAction(currentTimeStamp, 0.0f);
					++iSubstate;
					break;
					
				case 7:
					currentTimeStamp += mediaController.PlayPayAndLeave(currentTimeStamp);
					
					pSprite_DummyTimer.QueueDummyAction(currentTimeStamp, 0.0f);
					++iSubstate;
					break;
					
				default:
					break;
				}
			}
		}

		public bool IsFinished() {
			// Finished only after substate 7 has queued the payout and that step's timer has run
			// out.
			if (iSubstate == (7 + 1) && pSprite_DummyTimer.ActionsComplete()) {
				return true;
			}

			return false;
		}

		private void HandleButtonClicked(ButtonEvent e) {
			float currentTimeStamp = PhantomUtil.PhantomGetTimeMS();
			
			int numberOfPicks = 0;
			
			// Clicks are ignored while a media step is playing; an accepted click disables that
			// button and the whole palette so no second pick lands before substate 4 runs.
			if (pSprite_DummyTimer.ActionsComplete()) {
				be_WinningButton = e;
				
				pPalette_Buttons.SetChildActive(be_WinningButton.eventID, false);
				pPalette_Buttons.SetActive(false);
				
				iSubstate = 4;
			}
		}

		public void DeInit() {
			pSprite_DummyTimer.nullPointers();
			mediaController.DeInit();
		}
	}
}
