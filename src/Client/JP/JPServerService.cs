/*
 * Server service that turns callback-style sends into listeners on the request's events. Send
 * starts a coroutine that attaches listeners, passes the request to the base handling, waits frame
 * by frame until the request completes or fails, and then detaches everything. It also broadcasts
 * heartbeat pulse events: on when a request starts, and off once the queue is empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine.Events;

namespace RENNOTIA.Client.JP {
    public class JPServerService : SGServerService, IJPServerService {
        public void Send<U>(ISGServerRequest request, Dictionary<string, string> header, UnityAction<U> onSuccess, UnityAction<float> onProgress, UnityAction<Exception> onError) where U : class, ISGServerResponse {
            StartCoroutine(DoSend<U>(request, header, onSuccess, onProgress, onError));
        }

        public IEnumerator DoSend<T>(ISGServerRequest request, Dictionary<string, string> header, UnityAction<T> onSuccess, UnityAction<float> onProgress, UnityAction<Exception> onError) where T : class, ISGServerResponse {
            var done = false;
            // Overrides any ResponseType set by the request's constructor.
            request.ResponseType = typeof(T);
            var successWrapper = new UnityAction(() => {
                if (onSuccess != null) {
                    // The response is cast with as, so a response of another type reaches
                    // onSuccess as null.
                    onSuccess(request.Response as T);
                }
                done = true;
            });
            var exceptionWrapper = new UnityAction<Exception>((e) => {
                done = true;
            });

            // Listeners are attached before HandleServerRequest so that an immediate completion is
            // not missed.
            request.OnComplete.AddListener(successWrapper);
            request.OnException.AddListener(exceptionWrapper);
            if (onProgress != null) request.OnProgress.AddListener(onProgress);
            if (onError != null) request.OnException.AddListener(onError);

            HandleServerRequest(request);

            // Checks once per frame. If neither event fires, the coroutine never ends and its
            // listeners stay attached.
            while (!done) {
                yield return null;
            }

            request.OnComplete.RemoveListener(successWrapper);
            request.OnException.RemoveListener(exceptionWrapper);
            if (onProgress != null) request.OnProgress.RemoveListener(onProgress);
            if (onError != null) request.OnException.RemoveListener(onError);
        }

        protected override void HandleRequestStarted(ISGServerRequest request) {
            base.HandleRequestStarted(request);

            Broadcast(new SGHeartbeatPulseEvent(true));
        }

        protected override void HandleRequestComplete(ISGServerRequest request) {
            base.HandleRequestComplete(request);

            // Only the last request to finish turns the pulse off.
            if (Queue.Count == 0)
                Broadcast(new SGHeartbeatPulseEvent(false));
        }
    }
}
