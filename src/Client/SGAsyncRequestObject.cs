/*
 * Plain-object counterpart of SGAsyncRequest: the constructor takes the weight and wires the same
 * listeners, so invoking OnStarted, OnProgress, OnException or OnComplete keeps Progress,
 * Exception and IsDone in step. The events are created once per instance.
 */
using System;

using UnityEngine;
using UnityEngine.Events;

namespace RENNOTIA.Client
{
    public abstract class SGAsyncRequestObject : SGClientObject<ISGClient>, ISGAsyncRequest
    {
        [Serializable]
        protected class ProgressEvent : UnityEvent<float> { }
        
        [Serializable]
        protected class ErrorEvent : UnityEvent<Exception> { }
        
        public float Progress { get; protected set; }
        public Exception Exception { get; protected set; }
        public bool IsDone { get; protected set; }
        public int Weight { get; protected set; }
        
        public UnityEvent OnStarted { get; private set; }
        public UnityEvent<float> OnProgress { get; private set; }
        public UnityEvent OnComplete { get; private set; }
        public UnityEvent<Exception> OnException { get; private set; }

        /// <summary>
        /// Weight 0 adds nothing to a controller's total, and this request's progress then leaves
        /// the controller's progress unchanged.
        /// </summary>
        protected SGAsyncRequestObject() : this(0)
        {

        }

        protected SGAsyncRequestObject(int weight) : base()
        {
            this.Weight = weight;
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
            
            // An error also marks the request done.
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
        /// Clears state only; listeners stay attached.
        /// </summary>
        public virtual void Reset()
        {
            this.Progress = 0;
            this.Exception = null;
            this.IsDone = false;
        }
    }
}
