namespace RENNOTIA.Client.JP { 
	/// <summary>
	/// Declared in ascending importance, from None = 0 to Critical = 4. Inserting or reordering
	/// members shifts those ints.
	/// </summary>
	public enum PopupPriority {
        None,       // BLOCKING - Waiting for Data, not queuable
        Low,        // Serialize all queued popups of the same type (Error, Error) (for example, charts)
        Standard,   // Important, but serializable popups (Store, TournamentAward, UnlockStream, LevelUp)
        High,       // High priority, unserializable popups (Error, SlotOpenError, InitialCollect, etc)
        Critical    // super high priority, potentially causing loss of data (purchasing), etc. "you're still owed an award!"
    }
}
