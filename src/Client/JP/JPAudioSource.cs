/*
 * Wraps the required AudioSource so that each play reports its start and finish through two
 * UnityEvents, and keeps the mute flag in line with the player's sound settings. Awake subscribes
 * to both setting changes and applies an initial mute for the current game state, and OnDestroy
 * unsubscribes. Play always stops any earlier run before it starts the DoPlay coroutine, which
 * raises OnStarted, waits out playback, then raises OnComplete.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Events;

namespace RENNOTIA.Client.JP
{
	[RequireComponent(typeof(AudioSource))]
	public class JPAudioSource : JPMonoBehaviour 
    {
        #region Serialized Fields

        [SerializeField]
        private UnityEvent m_onStarted = null;

        [SerializeField]
        private UnityEvent m_onComplete = null;

        #endregion
        #region Properties
        protected AudioSource Source { get; private set; }

        public UnityEvent OnStarted
        {
            get { return m_onStarted; }
			private set { m_onStarted = value; }
        }

        public UnityEvent OnComplete
        {
            get { return m_onComplete; }
            private set { m_onComplete = value; }
        }
        #endregion

        #region Overrides
        protected virtual void Awake()
		{
			base.Awake();
            // Both settings go to the same handler, which re-reads the settings itself and ignores
            // the flag it is passed.
            Client.Records.PlayerSettings.Value.SlotSoundEnabled.OnChanged.AddListener(HandleSFXVolumeChanged);
			Client.Records.PlayerSettings.Value.SoundEnabled.OnChanged.AddListener(HandleSFXVolumeChanged);
			Source = GetComponent<AudioSource>();
            // When general sound is off, the source starts muted in lobby, intro and login states.
            // When slot sound is off, it starts muted in slot states. Otherwise mute is left as
            // set up.
            if (!Client.Records.PlayerSettings.Value.SoundEnabled.Value)
            {
                if (Client.CurrentState == GameState.LobbyScreen || Client.CurrentState == GameState.LobbyLoading || Client.CurrentState == GameState.IntroLoading 
                    || Client.CurrentState == GameState.LoginLoading || Client.CurrentState == GameState.LoginScreen)
                {
                     Source.mute = true;
                }
            }
            if (!Client.Records.PlayerSettings.Value.SlotSoundEnabled.Value)
            {
                if (Client.CurrentState == GameState.Slot || Client.CurrentState == GameState.SlotLoading)
                {
                    Source.mute = true;
                }
            }
		}

		protected virtual void Start() 
		{
			
		}

        protected virtual void OnDestroy()
        {
            if (Client != null)
            {
                Client.Records.PlayerSettings.Value.SlotSoundEnabled.OnChanged.RemoveListener(HandleSFXVolumeChanged);
                Client.Records.PlayerSettings.Value.SoundEnabled.OnChanged.RemoveListener(HandleSFXVolumeChanged);
            }
        }

		public virtual void Play()
		{
			// Stopping first ends any earlier DoPlay, so a replaced play never raises its
			// OnComplete.
			Stop();
			StartCoroutine(DoPlay());
		}

		public virtual void Stop()
		{
			StopAllCoroutines();
			Source.Stop();
        }

        protected virtual IEnumerator DoPlay()
        {
            OnStarted.Invoke();
            Source.Play();

            // The loop checks once per frame. A stopped or paused source also ends it, because
            // isPlaying is then false.
            while (Source.isPlaying)
            {
                yield return null;
            }

            OnComplete.Invoke();
        }

        // Don't play audio when state switched to Slot and settings set to off with audio
        public void HandleSFXVolumeChanged(bool soundOn)
        {
            // Only Slot and LobbyScreen react here. In any other state, SlotLoading included, a
            // settings change leaves mute unchanged.
            if (Client.CurrentState == GameState.Slot)
            {
                Source.mute = !Client.Records.PlayerSettings.Value.SlotSoundEnabled.Value;
            }
            else if (Client.CurrentState == GameState.LobbyScreen)
            {
                Source.mute = !Client.Records.PlayerSettings.Value.SoundEnabled.Value;
            }
        }
		#endregion
    }
}
