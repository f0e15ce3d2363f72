/*
 * Declares one login attempt as an event and the service that runs it. Login and account creation
 * are coroutines, and DoLogin takes the event that names the chosen method.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine.Events;
using RENNOTIA;
using RENNOTIA.Foundation;
using RENNOTIA.Client;

namespace RENNOTIA.Client.JP
{
	/// <summary>
	/// A login request is also an async request, carrying its LoginMethod and a way to consume its
	/// exception.
	/// </summary>
	public interface IJPLoginEvent : ISGAsyncRequest {
		LoginMethod loginMethod { get; }
		void ConsumeException();
	}

	public interface IJPLoginService : IDisposable, ISGLogging, ISGService, ISGJsonReference {
        IJPServerService Server { get; }
        IJPFacebookService Facebook { get; }
		
        bool IsLoggedIn { get; }
        bool IsFirstLogin { get; }
        bool HasLinkedEmailToGuest { get; }
        bool CanAutoLogin { get; }

		/// <summary>
		/// ProvidedEmail and ProvidedPassword can be set by callers, while SavedEmail and
		/// SavedPassword are read-only.
		/// </summary>
		string ProvidedEmail { get; set; }
		string ProvidedPassword { get; set; }
        string SavedEmail { get; }
        string SavedPassword { get; }

		LoginMethod PreferredLoginMethod { get; set; }

		IEnumerator DoLogin(IJPLoginEvent evt);
		IEnumerator CreateAccount(UnityAction<Exception> onError);
		/// <summary>
		/// clearAutoLogin defaults to false when omitted.
		/// </summary>
		void Logout(bool clearAutoLogin = false);
	}
}
