/*
 * Async login step whose login method is set in the Unity inspector and whose stored failure can
 * be cleared by the caller.
 */
using UnityEngine;

namespace RENNOTIA.Client.JP {
    public class JPLoginRequest : SGAsyncRequest, IJPLoginEvent {
        [SerializeField]
        private LoginMethod _loginMethod;

        public LoginMethod loginMethod {
            get { return _loginMethod; }
        }

        public void ConsumeException() {
            Exception = null;
        }
    }
}
