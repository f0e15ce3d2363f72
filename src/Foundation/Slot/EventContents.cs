/*
 * Wraps three kinds of slot event records (line pays, scatter pays and spin payouts) as public
 * structs whose constructors copy the event's fields once into properties with private setters, so
 * outside code can read but not change them. The constructors are internal, so only this assembly
 * creates filled values, and a default instance has zero counts and credits and false flags.
 */
namespace RENNOTIA.Foundation.Slot
{
    public struct SlotLinePay
    {
        /// <summary>
        /// Chaining to this() zeroes every auto-property backing field before the assignments,
        /// which a struct constructor needs before it may call property setters.
        /// </summary>
        internal SlotLinePay(SlotEventLinePay evt) : this()
        {
            SymbolRank = evt.symbolRank;
            SymbolCount = evt.symbolCount;
            IsFreeSpin = evt.bDoingFreeSpins;
            Credits = evt.credits;
        }

        public int SymbolRank
        {
            get;

            private set;
        }

        public int SymbolCount
        {
            get;

            private set;
        }

        public bool IsFreeSpin
        {
            get;

            private set;
        }

        public long Credits
        {
            get;

            private set;
        }
    }

    public struct SlotScatterPay
    {
        internal SlotScatterPay(SlotEventScatterPay evt) : this()
        {
            SymbolCount = evt.symbolCount;
            IsFreeSpin = evt.bDoingFreeSpins;
            Credits = evt.credits;
        }

        public int SymbolCount
        {
            get;

            private set;
        }

        public bool IsFreeSpin
        {
            get;

            private set;
        }

        public long Credits
        {
            get;

            private set;
        }
    }

    public struct SlotPayout
    {
        internal SlotPayout(SlotEventPayout evt) : this()
        {
            // The property names differ from the event's field names here: creditsPaid maps to
            // Credits, creditsBet to Bet, and denom to Denomination.
            Credits = evt.creditsPaid;
            Bet = evt.creditsBet;
            Denomination = evt.denom;
            IsFreeSpin = evt.bDoingFreeSpins;
            WasPaidFor = evt.bPaidForSpin;
            SlotGameType = evt.gameType;
        }

        public long Credits
        {
            get;

            private set;
        }

        public long Bet
        {
            get;

            private set;
        }

        public int Denomination
        {
            get;

            private set;
        }

        public bool IsFreeSpin
        {
            get;

            private set;
        }

        public bool WasPaidFor
        {
            get;

            private set;
        }

        public int SlotGameType
        {
            get;

            private set;
        }
    }
}
