// Stand-in for the game server: one player's state, kept in memory.
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace RENNOTIA.Stubs
{
    public class Player
    {
        public int Id;
        public string Uuid, Device, Email, Password, FacebookToken, FirstName = "Guest";
        public int Platform, Level = 1, LastGame = -1, Spins, Purchases;
        public long Credits, Experience, LastBet;
        public JObject Settings;
        public HashSet<int> Unlocked = new HashSet<int>();
        public HashSet<string> Receipts = new HashSet<string>();

        // daily and timed bonus, new player gift, sessions
        public DateTime LastDaily, NextTimed, LastSession;
        public int ConsecutiveDays, DailySessions, WeeklySessions, LifetimeSessions, SessionDays;
        public bool NewPlayerCollected;
        public string[] Flags = new string[0]; // the enabled features the client's last full heartbeat named

        // gifts: received gifts, friends' facebook ids already gifted / invited
        public List<JObject> Gifts = new List<JObject>();
        public List<string> Gifted = new List<string>(), Invited = new List<string>();

        // tournaments: score and contribution per tournament id, ids paid out
        public Dictionary<long, long[]> Tournaments = new Dictionary<long, long[]>();
        public HashSet<long> TournamentsCollected = new HashSet<long>();

        // promo slot: experience earned on the promo game of the day
        public DateTime PromoDay, PromoEnd;
        public long PromoXp;

        // board game: position, rolls, spins toward the next roll, cards, token, level of each space
        public int Position, Rolls, BoardSpins, TotalSpins, Cards, TokenId, TotalRolls;
        public int[] Spaces;
    }
}
