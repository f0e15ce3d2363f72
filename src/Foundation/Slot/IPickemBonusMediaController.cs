/*
 * Drives the media of a pick'em bonus: update, draw, reset and deinit, plus a Play method for each
 * phase. Each Play method takes a float time and returns a float. ShouldPickAgain answers from the
 * winning id.
 */
namespace RENNOTIA.Foundation.Slot {
    public interface IPickemBonusMediaController {
        void Update();
        void Draw();
        void ResetGFX();
        float PlayIntro(float fTime);
        float PlayActivateButtons(float fTime);
        float PlayShowPicked(float fTime, int iWinningID);
        float PlayShowUnpicked(float fTime);
        float PlayOutro(float fTime);
        float PlayPayAndLeave(float fTime);
        void DeInit();
        bool ShouldPickAgain(int iWinningID);
    }
}
