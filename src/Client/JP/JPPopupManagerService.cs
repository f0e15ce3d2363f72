/*
 * Keeps an ordered queue of popup providers and shows them one at a time from its front. AddPopup
 * drops duplicates, puts error popups at the front and others by priority, then calls NextPopup.
 * NextPopup either drops a cancelled front, loads the front through a coroutine, or broadcasts
 * that no popup is showing. The loaded view comes back through PresentPopup and is parented under
 * PopupRoot. RemovePopup and the cancel methods take entries out and call NextPopup again, so each
 * change moves the queue on. StartService must run first, since it creates the queue and makes the
 * manager active; while inactive the queue still changes but nothing loads.
 */
using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Client.JP
{
    /// <summary>
    /// Broadcast by the manager: true just before a blocking front popup starts loading, false when
    /// the queue is empty while the manager is active. Non-blocking popups never send true.
    /// </summary>
    public class JPPopupActiveEvent
    {
        public JPPopupActiveEvent(bool presenting)
        {
            PresentingPopup = presenting;
        }

        public bool PresentingPopup { get; protected set; }
    }

	[JsonObject(MemberSerialization.OptIn)]
	public class JPPopupManagerService : JPMonoBehaviourService, IJPPopupManagerService
	{
        #region Debug
        /// <summary>
        /// Screen position and size of the debug window. OnGUI stores the rect that GUI.Window
        /// returns, so a dragged window keeps its new place.
        /// </summary>
        private Rect windowRect = new Rect(20, 105, 400, 200);
        public bool bDrawWindow { get; set; }

        /// <summary>
        /// Logs the name, state, type and priority of every queued entry, front first.
        /// </summary>
        private void DumpQueue() {
            foreach (IJPPopupProvider PopupItem in PopupQueue) {
                Debug.Log("PopUpName: " + PopupItem.PopupName
                + "\n- State: " + PopupItem.PopupState.ToString()
                + "\n- Type: " + PopupItem.Type.ToString()
                + "\n- Priority: " + PopupItem.Priority.ToString()+"\n");
            }
        }

        private void OnGUI() {
            if (bDrawWindow) {
                windowRect = GUI.Window(0, windowRect, DoMyWindow, "PopUp Manager Debug");
            }
        }

        // Make the contents of the window
        private void DoMyWindow(int windowID) {
            // Each label below reads the front entry only when the queue is non-empty, and shows
            // "None" otherwise.
            GUILayout.Label("CurrentState: " + CurrentState.ToString());
            GUILayout.Label("PopupQueue.Count: " + PopupQueue.Count.ToString());
            GUILayout.Label("PopupQueue[0].PopupName: " + ((PopupQueue.Count > 0) ? PopupQueue[0].PopupName : "None"));
            GUILayout.Label("PopupQueue[0].PopupState: " + ((PopupQueue.Count > 0) ? PopupQueue[0].PopupState.ToString() : "None"));
            GUILayout.Label("PopupQueue[0].Type: " + ((PopupQueue.Count > 0) ? PopupQueue[0].Type.ToString() : "None"));
            GUILayout.Label("PopupQueue[0].Priority: " + ((PopupQueue.Count > 0) ? PopupQueue[0].Priority.ToString() : "None"));
            if (PopupQueue.Count > 0 && GUILayout.Button("Dump PopUpQueue")) {
                DumpQueue();
            }

            // Lets the window be dragged by any area the controls above don't use.
            GUI.DragWindow();
        }
        #endregion

        #region Protected Members
        private RectTransform popupRoot;
        #endregion

        /// <summary>
        /// NextPopup does nothing while this is inactive. Setting it directly skips the NextPopup
        /// call that EnterState makes on becoming active.
        /// </summary>
        public JPPopupManagerState CurrentState { get; set; }
        /// <summary>
        /// Index 0 is the popup being loaded or shown. Behind it, EnqueuePopup keeps entries in
        /// priority order, and error popups are pushed in ahead of them. Null until StartService
        /// runs.
        /// </summary>
        public List<IJPPopupProvider> PopupQueue { get; set; }

        public RectTransform PopupRoot 
        {
            get
            {
                // Looked up lazily by the "PopupCanvas" tag and cached. Unity's null check also
                // treats a destroyed canvas as null, so a replaced canvas is found again.
                if (popupRoot == null)
                {
                    popupRoot = GameObject.FindWithTag("PopupCanvas").GetComponent<RectTransform>();
                }
                
                return this.popupRoot;
            }

            protected set
            {
                this.popupRoot = value;
            }
        }

        public ISGAssetService Assets
        {
            get { return Client.Assets; }
        }

        public override void StartService()
        {
            base.StartService();

            PopupQueue = new List<IJPPopupProvider>();
            CurrentState = JPPopupManagerState.active;
            // Flushes the queue on game state changes (see HandleStateChanged). Subscribed with
            // uint.MaxValue as its priority argument.
            Add<GameStateChangeEvent>(HandleStateChanged, uint.MaxValue);
        }

        /// <summary>
        /// Pausing only stops NextPopup; adds and removes still change the queue. Unpausing calls
        /// NextPopup through EnterState, so whatever reached the front in the meantime loads then.
        /// </summary>
        public void PausePopups(bool pause)
        {
            if (pause)
            {
                EnterState(JPPopupManagerState.inactive);
            }
            else
            {
                EnterState(JPPopupManagerState.active);
            }
        }

        #region Popup Queue Manipulation
        public void AddPopup(IJPPopupProvider popup)
        {
            // Each queued entry's Compare decides what counts as a duplicate. For JPPopupRequest,
            // a queued unique request blocks a new one with the same name.
            if (QueueContains(popup))
            {
                return;
            }

            HandleAddingPopup(popup);
            // If a blocking popup is loading or shown, the new entry is only queued: NextPopup
            // finds the front not Idle and starts nothing.
            NextPopup();
        }

        private void HandleAddingPopup(IJPPopupProvider popup)
        {
            // An empty queue takes any type straight at the front, so even an error popup skips
            // PushPopupToFront here.
            if (PopupQueue.Count == 0)
            {
                PopupQueue.Add(popup);
            }
            else
            {
                switch (popup.Type)
                {
                    case JPPopupType.General:
                    case JPPopupType.Drawer:
                    case JPPopupType.NonBlocking:
                    case JPPopupType.SettingsMenu:
                    default:
                        EnqueuePopup(popup);
                        break;

                    // Error popups go ahead of everything, and whatever was at the front is reset
                    // so it loads again later.
                    case JPPopupType.Error:                  
                        PushPopupToFront(popup);
                        break;
                }
            }
        }

        public void RemovePopup(IJPPopupProvider content)
        {
            if (PopupQueue.Count < 1)
            {
                return;
            }

            // Matching uses Equals, not Compare's name rule. NextPopup runs even when nothing
            // matched.
            if (content.Equals(PopupQueue[0]))
            {
                RemoveAndCleanUpAtIndex(0);
            }
            else
            {
                for (int i = (0 + 1); i < PopupQueue.Count; ++i)
                {
                    if (content.Equals(PopupQueue[i]))
                    {
                        RemoveAndCleanUpAtIndex(i);
                        break;
                    }
                }
            }

            NextPopup();
        }

        public void AddNestedPopup(IJPNestedPopupProvider content)
        {
            // Nesting happens only under the front popup, and only while it is Active and its view
            // is the content's Parent; otherwise the request is ignored. The nested provider loads
            // itself and calls NestPopup when done.
            if (PopupQueue.Count > 0 && PopupQueue[0].PopupEquals(content.Parent)
                && PopupQueue[0].PopupState == JPPopupState.Active)
            {
                IJPPopupProvider nested = (IJPPopupProvider)content;
                StartCoroutine(nested.LoadPopup(this, NestPopup));
            }
        }

        public void ClearSettingsPopup()
        {
            // Marks every SettingsMenu, General and Drawer entry cancelled. Only a matching front
            // is removed at once; the rest drop out as they reach the front.
            CancelAllPopupsOfType(JPPopupType.SettingsMenu);
            CancelAllPopupsOfType(JPPopupType.General);
            CancelAllPopupsOfType(JPPopupType.Drawer);
        }

        public void FlushPopups()
        {
            CancelAllPopups();
        }

        public void PrintPopupData()
        {
            Log("There are " + PopupQueue.Count + " popups in the list");
            foreach (IJPPopupProvider p in PopupQueue)
            {
                Log(p.ToString());
            }
        }
        #endregion

        #region Protected Methods

        protected void EnqueuePopup(IJPPopupProvider popup)
        {
            // See InsertIndex for how the position is chosen.
            int insertPosition = InsertIndex(popup.Priority);

            // InsertIndex never returns more than Count. It returns Count when every queued entry
            // has equal or higher priority.
            if (insertPosition >= PopupQueue.Count)
            {
                PopupQueue.Add(popup);
            }
            else
            {
                PopupQueue.Insert(insertPosition, popup);
            }
        }

		public void PresentPopup(IJPPopupProvider content)
		{
            content.AttachPopup(PopupRoot);
		}

        /// <summary>
        /// Cancelling only sets each entry's state. Entries behind the front stay queued until
        /// NextPopup reaches them, sees Cancelled and removes them. Example: with an Error front
        /// and a General behind it, cancelling General leaves both until the Error is removed.
        /// </summary>
        protected void CancelAllPopupsOfType(JPPopupType type)
        {
            if (PopupQueue.Count > 0)
            {
                foreach (IJPPopupProvider popup in PopupQueue)
                {
                    if (popup.Type == type)
                    {
                        popup.CancelPopupRequest();
                    }
                }

                // The front was just marked cancelled, so RemoveAndCleanUpAtIndex cleans it up,
                // and NextPopup then walks past any further cancelled fronts.
                if (PopupQueue[0].Type == type)
                {
                    RemoveAndCleanUpAtIndex(0);
                    NextPopup();
                }
            }
        }

        protected void CancelAllPopups()
        {
            if (PopupQueue.Count > 0)
            {
                foreach (IJPPopupProvider popup in PopupQueue)
                {
                    popup.CancelPopupRequest();
                }
                
                // Only the front is removed here. NextPopup then meets each next cancelled front
                // and removes it through RemovePopup, which calls NextPopup again, until the queue
                // is empty. While the manager is inactive this chain stops after the first
                // removal.
                RemoveAndCleanUpAtIndex(0);
                NextPopup();
            }
        }

        protected void RemoveAndCleanUpAtIndex(int index)
        {
            // An out-of-range index is ignored. Cleanup runs only for Active or Cancelled entries;
            // an Idle or Loading entry is removed without CleanUpPopup.
            if (index < PopupQueue.Count)
            {
                IJPPopupProvider popup = PopupQueue[index];
                PopupQueue.RemoveAt(index);

                if (popup.PopupState == JPPopupState.Active
                    || popup.PopupState == JPPopupState.Cancelled)
                {
                    popup.CleanUpPopup(Assets);
                }
            }
        }

        protected void NextPopup()
        {
            if (CurrentState == JPPopupManagerState.inactive)
            {
                return;
            }

            // Only one of three steps runs: broadcast "no popup" when empty, drop a cancelled
            // front, or load the front. Through RemovePopup this repeats for each next front.
            if (PopupQueue.Count == 0)
            {
                Broadcast(new JPPopupActiveEvent(false));
            }
            else if (PopupCancelled())
            {
                RemovePopup(PopupQueue[0]);
            }
            else
            {
                if (CanLoadPopup())
                {
                    // A non-blocking popup passes CanLoadPopup in any state. The first NextPopup
                    // loads it, and the next one, once it is Loading or Active, removes it so the
                    // entries behind it can load.
                    if (PopupQueue[0].Type == JPPopupType.NonBlocking && PopupQueue[0].PopupState != JPPopupState.Idle)
                    {
                        RemovePopup(PopupQueue[0]);
                    }
                    else
                    {
                        if (PopupQueue[0].Type != JPPopupType.NonBlocking)
                        {
                            Broadcast(new JPPopupActiveEvent(true));
                        }
                        
                        // The load runs as a coroutine; the provider calls PresentPopup when its
                        // view is ready.
                        StartCoroutine(LoadNextPopupRoutine(PopupQueue[0]));
                    }
                }
            }
        }

        protected IEnumerator LoadNextPopupRoutine(IJPPopupProvider popup)
        {
            // Waits on the provider's own load coroutine, with PresentPopup as its callback.
            yield return StartCoroutine(popup.LoadPopup(this, PresentPopup));
        }

        protected void NestPopup(IJPPopupProvider nestedContent)
		{
            // Checked again after loading, because the front may have changed or closed in the
            // meantime.
            IJPNestedPopupProvider nested = nestedContent as IJPNestedPopupProvider;
            if (PopupQueue[0].PopupEquals(nested.Parent) && PopupQueue[0].PopupState == JPPopupState.Active)
            {
                PopupQueue[0].NestPopup(nested);
            }
		}

        private bool PopupCancelled()
        {
            if (PopupQueue.Count > 0)
            {
                return PopupQueue[0].PopupState == JPPopupState.Cancelled;
            }
            else
            {
                return false;
            }
        }

        private bool CanLoadPopup()
        {
            if (PopupQueue.Count > 0)
            {
                if (PopupQueue[0].Type == JPPopupType.NonBlocking)
                {
                    return true;
                }
                else
                {
                    // A blocking front loads only from Idle, so a front that is Loading or Active
                    // keeps everything behind it waiting.
                    return PopupQueue[0].PopupState == JPPopupState.Idle;
                }
            }
            else
            {
                return false;
            }        
        }

        protected void PushPopupToFront(IJPPopupProvider popup)
        {
            if (PopupQueue.Count > 0)
            {
                // A front that has started loading or is showing is reset to Idle. Its view is
                // dropped now, and it loads again once the pushed popup is removed.
                if (PopupQueue[0].PopupState != JPPopupState.Idle)
                {
                    PopupQueue[0].ResetPopupRequest();
                }

                PopupQueue.Insert(0, popup);
            }
            else
            {
                PopupQueue.Add(popup);
            }
        }

        protected void EnterState(JPPopupManagerState newState)
        {
            // Entering the state it is already in does nothing.
            if (CurrentState != newState)
            {
                CurrentState = newState;
                Log("~~~ POPUP MANAGER STATE: " + CurrentState.ToString() + " ~~~");

                if (CurrentState == JPPopupManagerState.active)
                {
                    NextPopup();
                }
            }
        }
        #endregion

        #region Private Methods
        private int InsertIndex(PopupPriority priority)
        {
            // Counts entries until the first one with strictly lower priority. Equal priorities
            // stay ahead, so equal-priority popups keep arrival order. Example: if queued
            // priorities compare as 3, 2, 2, 1, a new 2 passes 3, 2, 2 and gets index 3. The front
            // is compared too, so a priority higher than the front's gives index 0.
            int insertPosition = 0;

            foreach (IJPPopupProvider queue in PopupQueue)
            {
                if (priority > queue.Priority)
                {
                    break;
                }

                insertPosition++;
            }

            return insertPosition;
        }

        private bool QueueContains(IJPPopupProvider request)
        {
            foreach (IJPPopupProvider queue in PopupQueue)
            {
                if (queue.Compare(request))
                {
                    return true;
                }
            }

            return false;
        }

        protected void HandleStateChanged(GameStateChangeEvent e)
        {
            // LoginScreen, LobbyScreen and Slot keep the queue; any other game state cancels and
            // removes every queued popup.
            switch(e.gameState)
            {
                case GameState.LoginScreen:
                case GameState.LobbyScreen:
                case GameState.Slot:
                    break;

                default:
                    FlushPopups();
                    break;
            }
        }
        #endregion
    }
}
