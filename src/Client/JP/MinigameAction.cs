/*
 * Lists minigame actions. No values are set, so each member's number is its position, from
 * adjustUILevels = 0 to Initiate = 18. Inserting or reordering members renumbers every later one.
 */
namespace RENNOTIA.Client.JP {
    public enum MinigameAction {
        adjustUILevels,
        queryUILevels,
        openFeature,
        closeAction,
        exitFeature,
        blockInput,
        allowInput,
        requireClose,
        requireCloseAndShareHi,
        requireCloseAndShareLo,
        rollDice,
        drawChance,
        drawCommunityChest,
        receivedCard,
        showInfo,
        gameOver,
        gameResume,
        Unlock,
        Initiate,
    }
}
