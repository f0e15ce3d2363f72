using System;
using UnityEngine.Events;

namespace RENNOTIA.Client.JP
{
    /// <summary>
    /// The tournament as the client shows it, read from the records' tournament feature. Each
    /// update of that record while the feature is enabled raises UpdateTournamentEvent; countdowns run from the time of the
    /// last update.
    /// </summary>
    public class JPTournamentDataModel : ITournamentState
    {
        private class UpdateEvent : UnityEvent<JPTournamentDataModel> { }

        public JPTournamentDataModel()
        {
            UpdateTournamentEvent = new UpdateEvent();
            Updated = DateTime.Now;
            if (Client != null && Client.Records != null)
                Client.Records.TournamentFeatureData.OnChanged.AddListener(HandleRecordChanged);
        }

        public UnityEvent<JPTournamentDataModel> UpdateTournamentEvent { get; private set; }

        protected IJPClient Client { get { return SGSingleton<SGGlobals>.Instance.GetClient<IJPClient>(); } }

        protected JPTournamentDataRecord Record
        {
            get { return Client == null || Client.Records == null ? null : Client.Records.TournamentFeatureData.Value; }
        }

        protected DateTime Updated { get; set; }

        private void HandleRecordChanged(JPTournamentDataRecord record)
        {
            Updated = DateTime.Now;
            if (record.Enabled)
                UpdateTournamentEvent.Invoke(this);
        }

        private double SecondsSinceUpdate { get { return (DateTime.Now - Updated).TotalSeconds; } }

        /// <summary>
        /// Time left in the running tournament.
        /// </summary>
        public TimeSpan TimeRemaining()
        {
            return TimeSpan.FromSeconds(Record == null ? 0 : Math.Max(0, Record.SecondsLeftInTournament - SecondsSinceUpdate));
        }

        /// <summary>
        /// Time until the next tournament starts.
        /// </summary>
        public TimeSpan TimeToNextTournament()
        {
            return TimeSpan.FromSeconds(Record == null ? 0 : Math.Max(0, Record.SecondsToNextTournament - SecondsSinceUpdate));
        }

        public bool IsInGroup()
        {
            return Record != null && Record.IsInTournamentGroup();
        }

        public bool TournamentScored()
        {
            return Record != null && Record.TournamentCompleted;
        }

        public decimal Payout()
        {
            return Record == null ? 0 : Record.PrizePayout;
        }

        public bool AwardPending()
        {
            return Payout() > 0;
        }

        /// <summary>
        /// This player's entry among the tournament's players (or leaders), or null.
        /// </summary>
        public JPTournamentLeaderRankRecord CurrentPlayer()
        {
            if (Record == null)
                return null;
            int id = Client.Records.Player.ID;
            foreach (JPTournamentLeaderRankRecord[] list in new JPTournamentLeaderRankRecord[][] { Record.Players, Record.Leaders })
                if (list != null)
                    foreach (JPTournamentLeaderRankRecord player in list)
                        if (player.PlayerId == id)
                            return player;
            return null;
        }

        public int PlayerRank()
        {
            var player = CurrentPlayer() as JPTournamentPlayerRankRecord;
            return player == null ? 0 : player.PlayerRank;
        }

        /// <summary>
        /// Seconds until the tournament changes state by itself; 0 when nothing is counting down.
        /// </summary>
        public double TimeToNextUpdate()
        {
            switch (State)
            {
                case TournamentStates.inProgress:
                case TournamentStates.entered:
                    return TimeRemaining().TotalSeconds;
                case TournamentStates.cooldown:
                    return TimeToNextTournament().TotalSeconds;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Forgets the scored tournament once its award has been collected.
        /// </summary>
        public void ResetTournament()
        {
            if (Record != null)
                Record.ResetTournamentCompleted();
        }

        public ITournamentState CurrentTournamentState()
        {
            return this;
        }

        public TournamentStates State
        {
            get
            {
                if (!IsInGroup())
                    return TournamentStates.loading;
                if (Record.TournamentCompleted)
                    return TournamentStates.scoring;
                if (TimeRemaining().TotalSeconds > 0)
                    return Record.Contribution > 0 ? TournamentStates.entered : TournamentStates.inProgress;
                if (TimeToNextTournament().TotalSeconds > 0)
                    return TournamentStates.cooldown;
                return TournamentStates.scoring;
            }
        }
    }
}
