/*
 * Runs a list of async requests one after another and reports their combined progress through
 * inspector events. Each request is broadcast, polled every frame until IsDone, and wired for that
 * time so its events feed the per-item events and the weighted total. Requests come from the
 * inspector list, copied in Awake, plus any added through AddRequest or AddRequestRange. A run
 * starts in Start when TrigerOnStart is set, or through Trigger, and never while one is already
 * processing.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.Events;

namespace RENNOTIA.Client
{
    public class SGAsyncRequestController : SGClientMonoBehaviour<ISGClient>
    {
        [Serializable]
        protected class ProgressEvent : UnityEvent<float> { }
        
        [Serializable]
        protected class ErrorEvent : UnityEvent<Exception> { }

        [SerializeField]
        protected bool TrigerOnStart;

        [SerializeField]
        protected bool DestroyOnComplete;

        [SerializeField]
        protected List<UnityEngine.Object> Requests;
        
        [SerializeField]
        protected UnityEvent OnStarted;

        [SerializeField]
        protected ProgressEvent OnProgress;

        [SerializeField]
        protected ErrorEvent OnError;
        
        [SerializeField]
        protected UnityEvent OnComplete;

        [SerializeField]
        protected UnityEvent OnItemStarted;
        
        [SerializeField]
        protected ProgressEvent OnItemProgress;
        
        [SerializeField]
        protected UnityEvent OnItemComplete;

        /// <summary>
        /// Backing fields; the properties fire OnProgress and OnError only when the value changes.
        /// </summary>
        private float m_progress;
        private Exception m_exception;

        /// <summary>
        /// Holds System.Object so inspector entries and ISGAsyncRequest instances share one list.
        /// </summary>
        protected List<System.Object> AllRequests = new List<System.Object>();

        public bool IsDone { get; protected set; }
        public bool Processing { get; protected set; }

        public float Progress
        {
            get 
			{ 
				return this.m_progress; 
			}
            protected set
            {
                // Equal values are skipped, so repeated progress reports do not fire OnProgress
                // again.
                if (value != this.Progress)
                {
                    this.m_progress = value;
                    this.OnProgress.Invoke(value);
                }
            }
        }

        public Exception Exception
        {
            get
            {
                return this.m_exception;
            }
            protected set
            {
                if (value != this.Exception)
                {
                    this.m_exception = value;
                    this.OnError.Invoke(value);
                }
            }
        }
        
        protected override void Awake()
        {
            base.Awake();
			// Inspector entries are copied once; later edits to Requests are not seen.
			AllRequests.AddRange(Requests.ToArray());
        }

        protected virtual void Start()
        {
            if (this.TrigerOnStart && !this.Processing)
			{
				this.StartCoroutine(ProcessRequests());
			}
        }
        
		public void Trigger()
		{
            if (!this.Processing)
            {
                this.StartCoroutine(ProcessRequests());
            }
        }

        public void AddRequest(ISGAsyncRequest request)
        {
            AllRequests.Add(request);
        }

        public void AddRequestRange(ISGAsyncRequest[] requests)
        {
            AllRequests.AddRange(requests);
        }

        public virtual void HandleHandledException(Exception ex)
        {
            this.LogException(ex);
        }
        
        public virtual void HandleUnhandledException(Exception ex)
        {
            this.LogException(ex);
            this.Broadcast(ex);
        }
        
        protected virtual IEnumerator ProcessRequests()
        {
            this.Processing = true;
            // A run again starts clean of the last run's result.
            this.IsDone = false;
            // The field is cleared directly so that no OnError fires with null.
            this.m_exception = null;
            this.Progress = 0;
            this.OnStarted.Invoke();
            // Taken from every request in AllRequests. If the total is 0, the division below gives
            // NaN or infinity.
            double total = this.CalcualteTotalWeight();
            double sum = 0;

            foreach (ISGAsyncRequest request in AllRequests)
            {
                UnityAction handleStarted = () => 
                {
                    this.OnItemStarted.Invoke();
                };
                
                UnityAction<float> handleProgress = (float progress) =>
                {
                    if (request != null)
                    {
                        this.OnItemProgress.Invoke(progress);
                        // The current request counts by its Weight times its progress, on top of
                        // the weights already finished. Example: weights 1 and 3 with the second
                        // at 0.5 give (1 + 1.5) / 4 = 0.625.
                        this.Progress = (float)((sum + request.Weight * progress) / total);
                    }
                };
                
                UnityAction<Exception> handleException = (Exception e) =>
                {
                    // Only the latest error is kept, and the remaining requests still run.
                    this.Exception = e;
                };

                UnityAction handleComplete = () => 
                {
                    // Completing adds the whole weight, so the next item's progress starts from
                    // there.
                    sum += request.Weight;
                    this.OnItemProgress.Invoke(1);
                    this.Progress = (float)((sum) / total);
                    this.OnItemComplete.Invoke();
                };
                
                request.OnStarted.AddListener(handleStarted);
                request.OnProgress.AddListener(handleProgress);
                request.OnException.AddListener(handleException);
                request.OnComplete.AddListener(handleComplete);

                // Handed to the services that listen for this kind of request, which start it.
                this.Broadcast(request);
                
                while (!request.IsDone)
                {
                    yield return null;
                }
                
                // Listeners are removed so a request reused later does not report into this
                // controller.
                request.OnStarted.RemoveListener(handleStarted);
                request.OnProgress.RemoveListener(handleProgress);
                request.OnException.RemoveListener(handleException);
                request.OnComplete.RemoveListener(handleComplete);
            }

            if (this.Exception != null)
            {
                this.HandleHandledException(this.Exception);
            }
            else
            {
                this.Log(this.gameObject.name + " completed.");
            }

            this.Processing = false;
            this.IsDone = true;

            this.OnComplete.Invoke();
            
            if (this.DestroyOnComplete)
            {
                yield return null;
                this.DoDestroy();
            }
        }

        protected virtual void DoDestroy()
        {
			GameObject.Destroy(this.gameObject);
        }

        /// <summary>
        /// Only entries that implement ISGAsyncRequest are counted.
        /// </summary>
        protected long CalcualteTotalWeight()
        {
            long total = 0;
            foreach (System.Object obj in this.AllRequests)
            {
                ISGAsyncRequest request = obj as ISGAsyncRequest;
                if (request != null)
                {
                    total += request.Weight;
                }
            }
            return total;
        }
    }
}
