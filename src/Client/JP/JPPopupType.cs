namespace RENNOTIA.Client.JP {
    /// <summary>
    /// No values are set explicitly, so SettingsMenu is 0 and Error is 6.
    /// </summary>
    public enum JPPopupType
    {
        SettingsMenu,   //  - For use by the permanent Settings popup only. Nothing else can happen while this popup is active.
        NonBlocking,    //  - For use with things like achievement buzzes and express messages.
        General,        //  - General dialogs.
        Drawer,         //  - Current holding types: TournamentAward, MessageDialog
        Store,          //  - Any sort of StorePopup
        System,         //  - For loading errors and server errors.
        Error,          //  - final catch for errors
    }
}
