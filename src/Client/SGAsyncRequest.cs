/*
 * Asset-based request whose progress, error and done state follow its own events: listeners added
 * in OnEnable update the properties whenever OnStarted, OnProgress, OnException or OnComplete is
 * invoked, so whoever drives the request only has to fire the events.
 */
using System;

using UnityEngine;
using UnityEngine.Events;

namespace RENNOTIA.Client
{
    public class SGAsyncRequest : SGClientScriptableObject<ISGClient>, ISGAsyncRequest
    {
        [Serializable]
        protected class ProgressEvent : UnityEvent<float> { }

        [Serializable]
        protected class ErrorEvent : UnityEvent<Exception> { }

        public float Progress { get; protected set; }
        public Exception Exception { get; protected set; }
        public bool IsDone { get; protected set; }
        /// <summary>
        /// Set in the inspector; a controller uses it as this request's share of overall progress.
        /// </summary>
        [SerializeField]
        private int m_weight;
        public int Weight { get { return m_weight; } }

        public UnityEvent OnStarted { get; private set; }
        public UnityEvent<float> OnProgress { get; private set; }
        public UnityEvent OnComplete { get; private set; }
        public UnityEvent<Exception> OnException { get; private set; }

        /// <summary>
        /// Runs each time the asset is enabled and replaces all four events, so listeners added
        /// earlier are dropped.
        /// </summary>
        protected virtual void OnEnable()
        {
            this.Progress = 0;
            this.Exception = null;
            this.IsDone = false;

            this.OnStarted = new UnityEvent();
            this.OnProgress = new ProgressEvent();
            this.OnComplete = new UnityEvent();
            this.OnException = new ErrorEvent();

            this.OnStarted.AddListener(() =>
            {
                this.Progress = 0;
                this.IsDone = false;
            });

            this.OnProgress.AddListener((float progress) =>
            {
                this.Progress = progress;
            });

            // An error also counts as finished, so waiters polling IsDone stop.
            this.OnException.AddListener((Exception ex) =>
            {
                this.Exception = ex;
                this.IsDone = true;
            });

            this.OnComplete.AddListener(() =>
            {
                this.Progress = 1;
                this.IsDone = true;
            });
        }

        /// <summary>
        /// Clears state but keeps the events and their listeners.
        /// </summary>
        public virtual void Reset()
        {
            this.Progress = 0;
            this.Exception = null;
            this.IsDone = false;
        }
    }
}
