/*
 * Hands crash reporting to the Crittercism plugin. StartService initializes the plugin with the
 * app id that a subclass supplies, and every other member calls the plugin directly and keeps no
 * state of its own. None of these members checks whether StartService has run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace RENNOTIA.Client
{
    /// <summary>
    /// The crash reporter: starts the Crittercism plugin with the app's id and hands the user,
    /// metadata, breadcrumbs, handled exceptions and transactions on to it.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public abstract class SGCrittercismService : SGService, ISGCrittercismService
    {
        /// <summary>
        /// Each concrete subclass supplies this id, which is read once when the service starts.
        /// </summary>
        protected abstract string AppId { get; }

        public string Username { set { Crittercism.SetUsername(value); } }

        public bool OptOut { get { return Crittercism.GetOptOut(); } set { Crittercism.SetOptOut(value); } }

        /// <summary>
        /// The metadata is split into two parallel arrays, so index i of the keys must match index
        /// i of the values; a Dictionary enumerates Keys and Values in the same order. A null
        /// dictionary throws here.
        /// </summary>
        public IDictionary<string, string> MetaData { set { Crittercism.SetMetadata(value.Keys.ToArray(), value.Values.ToArray()); } }

        public override void StartService()
        {
            base.StartService();
            // Runs after the base start has finished.
            Crittercism.Init(AppId);
        }

        public void LogHandledException(Exception e) { Crittercism.LogHandledException(e); }

        public void LeaveBreadcrumb(string breadcrumb) { Crittercism.LeaveBreadcrumb(breadcrumb); }

        public void BeginTransaction(string transactionName) { Crittercism.BeginTransaction(transactionName); }

        public void EndTransaction(string transactionName) { Crittercism.EndTransaction(transactionName); }

        public void FailTransaction(string transactionName) { Crittercism.FailTransaction(transactionName); }

        public void SetTransactionValue(string transactionName, int value) { Crittercism.SetTransactionValue(transactionName, value); }

        public int GetTransactionValue(string transactionName) { return Crittercism.GetTransactionValue(transactionName); }
    }
}
