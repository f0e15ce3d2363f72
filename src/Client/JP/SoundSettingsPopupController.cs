/*
 * Sound settings popup with on/off switches for lobby and slot sounds and a volume slider. Each
 * switch shows its state by the sign of its dot's x scale, 1 for on and -1 for off; Awake sets
 * this from PlayerSettings, and each toggle flips both the sign and the setting. Closing
 * broadcasts SettingsPopupClosedEvent, and the settings are saved when the popup is destroyed.
 */
namespace RENNOTIA.Client.JP
{
    using System;
    using System.Runtime.CompilerServices;
    using UnityEngine;
    using UnityEngine.Events;
    using UnityEngine.UI;

    public class SoundSettingsPopupController : JPPopup
    {
        public Button lobbyButton;
        public Image lobbySlider;
        public Button slotButton;
        public Image slotSlider;

        public SoundSettingsPopupController() { }

        protected override void Awake()
        {
            base.Awake();
            if (this.Client.Records.PlayerSettings.Value.SoundEnabled.Value)
            {
                this.lobbySlider.transform.localScale = new Vector3(1f, 1f, 1f);
            }
            else
            {
                this.lobbySlider.transform.localScale = new Vector3(-1f, 1f, 1f);
            }
            if (this.Client.Records.PlayerSettings.Value.SlotSoundEnabled.Value)
            {
                this.slotSlider.transform.localScale = new Vector3(1f, 1f, 1f);
            }
            else
            {
                this.slotSlider.transform.localScale = new Vector3(-1f, 1f, 1f);
            }
        }

        public void CloseSoundSettingsPopup()
        {
            this.Client.Broadcast(new SettingsPopupClosedEvent());
            this.Close();
        }

        private void OnDestroy()
        {
            // The save runs as a coroutine on Client rather than on this object, because
            // coroutines on a destroyed MonoBehaviour stop. Any exception passed to the callback
            // is logged.
            base.Client.StartCoroutine(base.Client.Records.PlayerSettings.Value.DoSave(delegate (Exception e) {
                base.LogException(e);
            }, this.Client));
        }

        /// <summary>
        /// Negates the x scale of the dot that is passed in, so 1 becomes -1 and -1 becomes 1, and
        /// both branches do the same. The setting is flipped on its own, so the dot matches it only
        /// when the caller passes the lobby dot.
        /// </summary>
        public void ToggleLobbySounds(Image lobbyDot)
        {
            if (lobbyDot.transform.localScale.x > 0f)
            {
                float x = lobbyDot.transform.localScale.x * -1f;
                lobbyDot.transform.localScale = new Vector3(x, 1f, 1f);
            }
            else
            {
                float x = lobbyDot.GetComponent<RectTransform>().localScale.x * -1f;
                lobbyDot.transform.localScale = new Vector3(x, 1f, 1f);
            }
            base.Client.Records.PlayerSettings.Value.SoundEnabled.Value = !base.Client.Records.PlayerSettings.Value.SoundEnabled.Value;
        }

        /// <summary>
        /// Same sign flip as ToggleLobbySounds, applied to the slot dot and SlotSoundEnabled.
        /// </summary>
        public void ToggleSlotSounds(Image slotDot)
        {
            if (slotDot.transform.localScale.x > 0f)
            {
                float x = slotDot.transform.localScale.x * -1f;
                slotDot.transform.localScale = new Vector3(x, 1f, 1f);
            }
            else
            {
                float x = slotDot.transform.localScale.x * -1f;
                slotDot.transform.localScale = new Vector3(x, 1f, 1f);
            }
            base.Client.Records.PlayerSettings.Value.SlotSoundEnabled.Value = !base.Client.Records.PlayerSettings.Value.SlotSoundEnabled.Value;
        }

        /// <summary>
        /// Sets the slider's value on every active AudioSource that exists at this moment. Sources
        /// created afterward keep their own volume.
        /// </summary>
        public void UpdateVolume(Slider slider)
        {
            AudioSource[] sourceArray = UnityEngine.Object.FindObjectsOfType<AudioSource>();
            for (int i = 0; i < sourceArray.Length; i++)
            {
                sourceArray[i].volume = slider.value;
            }
        }
    }
}
