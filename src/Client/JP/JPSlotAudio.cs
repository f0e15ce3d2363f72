/*
 * Mirrors the slot-sound setting into four static volume fields, subscribing to its changes in
 * Awake and removing the listener in OnDestroy.
 */
using UnityEngine;
using RENNOTIA;
using RENNOTIA.Client;
using RENNOTIA.Client.JP;

namespace RENNOTIA.Client.JP
{
    public class JPSlotAudio : JPMonoBehaviour
    {
        #region Private Fields
        AudioSource[] inSlotSounds;
        GameObject slotGame;
        #endregion
        #region Overrides
        protected override void Awake()
        {
            base.Awake();
            Client.Records.PlayerSettings.Value.SlotSoundEnabled.OnChanged.AddListener(HandleUpdateSlotSounds);
            // Applying the current value right away means the volumes already match the setting
            // before any change event arrives.
            HandleUpdateSlotSounds(Client.Records.PlayerSettings.Value.SlotSoundEnabled.Value);
        }

        protected virtual void OnDestroy()
        {
            Client.Records.PlayerSettings.Value.SlotSoundEnabled.OnChanged.RemoveListener(HandleUpdateSlotSounds);
        }
        #endregion

        void HandleUpdateSlotSounds(bool soundOn)
        {
            if (soundOn)
            {
                SetSlotVolume(100);
            }
            else
            {
                SetSlotVolume(0);
            }
        }

        /// <summary>
        /// The same value goes to all four channels, so true gives 100 everywhere and false gives 0
        /// everywhere.
        /// </summary>
        void SetSlotVolume(float volume)
        {
            RENNOTIA.Foundation.PhantomSample.sfxVolume = volume;
            RENNOTIA.Foundation.PhantomSample.musicVolume = volume;
            RENNOTIA.Foundation.PhantomSample.ambientVolume = volume;
            RENNOTIA.Foundation.PhantomSample.ambientMusicVolume = volume;
        }
    }
}
