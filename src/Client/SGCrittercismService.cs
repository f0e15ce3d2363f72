using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RENNOTIA.Client
{
    /// <summary>
    /// The crash reporter: keeps the user's breadcrumbs, metadata and transactions and writes
    /// each report to the client's log under the app's id.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public abstract class SGCrittercismService : SGService, ISGCrittercismService
    {
        private readonly List<string> m_breadcrumbs = new List<string>();
        private readonly Dictionary<string, int> m_transactions = new Dictionary<string, int>();
        private string m_username;
        private IDictionary<string, string> m_metaData = new Dictionary<string, string>();

        protected abstract string AppId { get; }

        public string Username { set { m_username = value; } }

        public bool OptOut { get; set; }

        public IDictionary<string, string> MetaData { set { m_metaData = value ?? new Dictionary<string, string>(); } }

        public override void StartService()
        {
            base.StartService();
            Report("started");
        }

        public void LogHandledException(Exception e)
        {
            Report("handled exception: " + e + " | breadcrumbs: " + string.Join(" > ", m_breadcrumbs.ToArray()));
        }

        public void LeaveBreadcrumb(string breadcrumb)
        {
            m_breadcrumbs.Add(breadcrumb);
        }

        public void BeginTransaction(string transactionName)
        {
            m_transactions[transactionName] = 0;
            Report("begin " + transactionName);
        }

        public void EndTransaction(string transactionName)
        {
            Report("end " + transactionName + " value " + GetTransactionValue(transactionName));
            m_transactions.Remove(transactionName);
        }

        public void FailTransaction(string transactionName)
        {
            Report("fail " + transactionName + " value " + GetTransactionValue(transactionName));
            m_transactions.Remove(transactionName);
        }

        public void SetTransactionValue(string transactionName, int value)
        {
            m_transactions[transactionName] = value;
        }

        public int GetTransactionValue(string transactionName)
        {
            int value;
            return m_transactions.TryGetValue(transactionName, out value) ? value : 0;
        }

        private void Report(string message)
        {
            if (!OptOut)
                Log(LogLevel.Trivial, "[Crittercism " + AppId + "] " + (m_username ?? "?") + " " + JsonConvert.SerializeObject(m_metaData) + ": " + message);
        }
    }
}
