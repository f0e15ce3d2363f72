/*
 * Plays lobby background music as two parts: a main sequence of intro, repeat and outro clips, and
 * a single looping track for the Freemont state. Every clip gets its own muted AudioSource on this
 * GameObject, and each part is run by its own endless coroutine that polls CurrentState every
 * frame. Changing CurrentState also sets the Animator's "state" integer. Each frame Update
 * multiplies Volume by the two animated volume fields and pushes each product to its tracks.
 * Player sound settings, area transitions, slot loads and logout move the state; the last two fade
 * to Idle and destroy the object.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace RENNOTIA.Client.JP
{
	[RequireComponent(typeof(Animator))]
	public class JPLobbyMusicController : JPMonoBehaviour
	{
		public enum State
		{
			Idle = 0,
			Main,
			Freemont,
		}

		public State CurrentState
		{
			get { return m_currentState; }
			// Does nothing when the value is unchanged, so PreviousState only records real
			// transitions. Needs Animator to be assigned first.
			set
			{
				if (CurrentState != value)
				{
					PreviousState = CurrentState;
					Animator.SetInteger(Animator.StringToHash("state"), (int)value);
					m_currentState = value;
				}
			}
		}
		private State m_currentState;

		private State PreviousState { get; set; }
		public float Volume { get; set; }

		public bool Mute
		{
			// Muting moves to Idle and remembers the old state; unmuting restores it. Example:
			// Main, mute gives Idle with PreviousState Main, unmute gives Main again. Muting while
			// already Idle sets PreviousState to Idle, so a later unmute stays Idle.
			set
			{
				if (value)
				{
					if (CurrentState == State.Idle)
					{
						PreviousState = State.Idle;
					}
					else
					{
						CurrentState = State.Idle;
					}
				}
				else
				{
					CurrentState = PreviousState;
				}
			}
		}

		protected float EvaluatedMainVolume
		{
			get { return m_evaluatedMainVolume; }
			// Forwards to the AudioSources only when the product changes, so Update does not set
			// volume on every frame.
			set
			{
				if (EvaluatedMainVolume != value)
				{
					m_evaluatedMainVolume = value;
					SetMainTrackVolume(value);
				}
			}
		}
		protected float m_evaluatedMainVolume;

		protected float EvaluatedFreemontVolume
		{
			get { return m_evaluatedFreemontVolume; }
			set
			{
				if (EvaluatedFreemontVolume != value)
				{
					m_evaluatedFreemontVolume = value;
					SetFreemontTrackVolume(value);
				}
			}
		}
		protected float m_evaluatedFreemontVolume;

		protected AudioSource[] MainIntroTracks { get; set; }
		protected AudioSource[] MainRepeatTracks { get; set; }
		protected AudioSource[] MainOutroTracks { get; set; }
		protected AudioSource FreemontLoopTrack { get; set; }

		protected IEnumerable<AudioSource> AllTracks { get { return AllMainTracks.Concat(AllFreemontTracks); } }
		/// <summary>
		/// Yields exactly one element, the loop track.
		/// </summary>
		protected IEnumerable<AudioSource> AllFreemontTracks { get { yield return FreemontLoopTrack; } }
		protected IEnumerable<AudioSource> AllMainTracks { get { return MainIntroTracks.Concat(MainRepeatTracks).Concat(MainOutroTracks); } }

		public AudioClip[] MainIntro;
		public AudioClip[] MainRepeat;
		public AudioClip[] MainOutro;

		public AudioClip FreemontLoop;

		[HideInInspector]
		[SerializeField]
		protected float AnimatedMainVolume;

		[HideInInspector]
		[SerializeField]
		protected float AnimatedFreemontVolume;

		protected Animator Animator { get; private set; }

		protected override void Awake()
		{
			base.Awake();

			// The tracks are created before any volume is applied. Animator is fetched before
			// CurrentState is first set, because the setter calls it.
			CreateAudioSources();

			Animator = GetComponent<Animator>();

			if ((Client != null) && (Client.Records != null))
			{
				// Both start at Main, so muting from here stores Main as the state to return to.
				PreviousState = CurrentState = State.Main;
				Mute = !Client.Records.PlayerSettings.Value.SoundEnabled.Value;
				Volume = 1.0f;
				Client.Records.PlayerSettings.Value.SoundEnabled.OnChanged.AddListener(HandleLobbyMusicEnabledChanged);

				Add<OldDowntownTransitionEvent>(HandleOldDowntownTransitionEvent, 0u);
				Add<LobbyRequest>(HandleLogout, uint.MaxValue);
				Add<SlotLoadedEvent>(HandleSlotLoadedEvent, uint.MaxValue);
			}
			else
			{
				// PreviousState is still Idle here, so this leaves the state at Idle and does not
				// touch the Animator.
				Mute = false;
				Volume = 1.0f;
			}
		}

		protected virtual void Start()
		{
			StartCoroutine(DoPlayMain());
			StartCoroutine(DoPlayFreemont());
		}

		protected virtual void Update()
		{
			EvaluatedMainVolume = Volume * AnimatedMainVolume;
			EvaluatedFreemontVolume = Volume * AnimatedFreemontVolume;
		}

		protected virtual void OnDestroy()
		{
			if ((Client != null) && (Client.Records != null))
			{
				Client.Records.PlayerSettings.Value.SoundEnabled.OnChanged.RemoveListener(HandleLobbyMusicEnabledChanged);

				Remove<OldDowntownTransitionEvent>(HandleOldDowntownTransitionEvent);
				Remove<LobbyRequest>(HandleLogout);
				Remove<SlotLoadedEvent>(HandleSlotLoadedEvent);
			}
		}

		protected void CreateAudioSources()
		{
			MainIntroTracks = new AudioSource[MainIntro.Length];
			MainRepeatTracks = new AudioSource[MainRepeat.Length];
			MainOutroTracks = new AudioSource[MainOutro.Length];

			for (int i = 0; i < MainIntro.Length; i++)
			{
				MainIntroTracks[i] = CreateAudioSource(MainIntro[i]);
			}
			for (int i = 0; i < MainRepeat.Length; i++)
			{
				MainRepeatTracks[i] = CreateAudioSource(MainRepeat[i]);
			}
			for (int i = 0; i < MainOutro.Length; i++)
			{
				MainOutroTracks[i] = CreateAudioSource(MainOutro[i]);
			}

			FreemontLoopTrack = CreateAudioSource(FreemontLoop);
			FreemontLoopTrack.loop = true;
		}

		protected AudioSource CreateAudioSource(AudioClip clip)
		{
			// Each source starts muted and silent until a positive volume reaches it through
			// SetMainTrackVolume or SetFreemontTrackVolume.
			AudioSource audioSource = gameObject.AddComponent<AudioSource>();

			audioSource.clip = clip;
			audioSource.playOnAwake = false;
			audioSource.mute = true;

			return audioSource;
		}

		protected void SetMainTrackVolume(float value)
		{
			foreach (AudioSource audioSource in AllMainTracks)
			{
				audioSource.volume = value;
				// A volume of zero or below mutes the source as well.
				audioSource.mute = (value > 0.0f ? false : true);
			}
		}

		protected void SetFreemontTrackVolume(float value)
		{
			foreach (AudioSource audioSource in AllFreemontTracks)
			{
				audioSource.volume = value;
				audioSource.mute = (value > 0.0f ? false : true);
			}
		}

		protected IEnumerator DoPlayMain()
		{
			AudioSource savedRepeatSource = null;

			while (true)
			{
				// Going through Idle clears the saved source, so the next Main pass restarts from
				// the first intro track.
				while (CurrentState != State.Main)
				{
					if (CurrentState == State.Idle)
					{
						savedRepeatSource = null;
					}

					yield return null;
				}
				while (!Client.Records.PlayerSettings.Value.SoundEnabled.Value)
				{
					yield return null;
				}
				while (CurrentState == State.Freemont || CurrentState == State.Idle)
				{
					yield return null;
				}

				AnimatedMainVolume = 1.0f;
				AnimatedFreemontVolume = 0.0f;

				// Runs when nothing is saved or the saved source is an intro track. In that case
				// the foreach skips every intro before it.
				if (savedRepeatSource == null || MainIntroTracks.Contains(savedRepeatSource))
				{
					foreach (AudioSource src in MainIntroTracks)
					{
						if (savedRepeatSource != null && src != savedRepeatSource)
						{
							continue;
						}

						savedRepeatSource = null;

						src.Play();

						while (src.isPlaying && CurrentState == State.Main)
						{
							yield return true;
						}
						// Leaving for Freemont pauses the clip and saves it so Main can come back
						// to it. Any other state stops it.
						if (CurrentState != State.Main)
						{
							if (CurrentState == State.Freemont)
							{
								savedRepeatSource = src;
								src.Pause();
							}
							else
							{
								src.Stop();
							}
							break;
						}
					}
				}

				// Cycles the repeat tracks for as long as the state stays Main. A saved repeat
				// source skips the intro block above and resumes here.
				while (CurrentState == State.Main)
				{
					foreach (AudioSource src in MainRepeatTracks)
					{
						if (savedRepeatSource != null && src != savedRepeatSource)
						{
							continue;
						}

						savedRepeatSource = null;

						src.Play();

						while (src.isPlaying && CurrentState == State.Main)
						{
							yield return true;
						}
						if (CurrentState != State.Main)
						{
							if (CurrentState == State.Freemont)
							{
								savedRepeatSource = src;
								src.Pause();
							}
							else
							{
								src.Stop();
							}
							break;
						}
					}
				}

				// The outro plays only after Main gives way to Idle. Going back to Main cuts it
				// short.
				if (CurrentState == State.Idle)
				{
					foreach (AudioSource src in MainOutroTracks)
					{
						src.Play();

						while (src.isPlaying && CurrentState != State.Main)
						{
							yield return true;
						}
						if (CurrentState == State.Main)
						{
							break;
						}
					}
				}
			}
		}

		protected IEnumerator DoPlayFreemont()
		{
			while (true)
			{
				while (CurrentState != State.Freemont)
				{
					yield return null;
				}
				while (!Client.Records.PlayerSettings.Value.SoundEnabled.Value)
				{
					yield return null;
				}
				while (CurrentState == State.Main || CurrentState == State.Idle)
				{
					yield return null;
				}

				AnimatedFreemontVolume = 1.0f;
				AnimatedMainVolume = 0.0f;

				FreemontLoopTrack.Play();

				// Keeps the loop running after leaving Freemont until its applied volume reaches
				// zero. Pause, not Stop, keeps the track's current position.
				while (CurrentState == State.Freemont || FreemontLoopTrack.volume > 0)
				{
					yield return null;
				}

				FreemontLoopTrack.Pause();
			}
		}

		protected virtual IEnumerator Suicide()
		{
			// Destroys the object only after AnimatedMainVolume has reached zero.
			CurrentState = State.Idle;

			while (AnimatedMainVolume > 0.0f)
			{
				yield return null;
			}

			Destroy(gameObject);
		}

		protected virtual void HandleSlotLoadedEvent(SlotLoadedEvent evt)
		{
			StartCoroutine(Suicide());
		}

		protected virtual void HandleLobbyMusicEnabledChanged(bool enabled)
		{
			Mute = !enabled;
		}

		protected virtual void HandleVolumeChanged(float volume)
		{
			Volume = volume;
		}

		protected virtual void HandleOldDowntownTransitionEvent(OldDowntownTransitionEvent evt)
		{
			// Sets PreviousState to the same state, so a later unmute returns to this area's
			// music.
			CurrentState = (evt.bEnteringOldDowntown) ? State.Freemont : State.Main;
			PreviousState = CurrentState;
		}

		protected virtual void HandleLogout(LobbyRequest evt)
		{
			// Logout ends the lobby music the same way a slot load does.
			StartCoroutine(Suicide());
		}
	}
}
