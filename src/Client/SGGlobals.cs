/*
 * Holds a process-wide singleton that stores the current client and a flag used by service
 * creation. SGClient.Initialize writes Client. GetClient returns it through an "as" cast, so it
 * gives null both when no client is set and when the client is not of the requested type.
 */
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.Events;

namespace RENNOTIA.Client {
    public class SGGlobals : SGSingleton<SGGlobals> {

        protected SGGlobals() {
        }

        #region Methods

        /// <summary>
        /// SGClient.CreateService sets this to true before adding a MonoBehaviour service
        /// component.
        /// </summary>
        private bool m_allowAddMonoBehaviourService;
        public bool AllowAddMonoBehaviourService {
            get {
                return m_allowAddMonoBehaviourService;
            }
            set {
                m_allowAddMonoBehaviourService = value;
            }
        }

        private ISGClient m_client;
        public ISGClient Client {
            get {
                return m_client;
            }
            set {
                m_client = value;
            }
        }

        public T GetClient<T>() where T : class, ISGClient {
            return this.Client as T;
        }

        #endregion Methods
    }
}
