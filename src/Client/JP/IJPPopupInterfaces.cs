using UnityEngine;
using UnityEngine.Events;

namespace RENNOTIA.Client.JP
{
    /// <summary>
    /// General Popup messaging interface.
    /// The delegate provides the contents of the popup.
    /// </summary>
    public interface IJPPopupDelegate
    {
    }

    /// <summary>
    /// Moved to its own class to make it easy to create
    /// a delegate that is a subclass of IJPPopupDelegate
    /// as well as IJPOnClosePopupDelegate.
    /// </summary>
    public interface IJPOnClosePopupDelegate
    {
        /// <summary>
        /// Runs when the popup closes. Kept in its own interface so a delegate can implement it
        /// alongside IJPPopupDelegate.
        /// </summary>
        void OnClose();
    }

    /// <summary>
    /// Error popup delegate interface.
    /// </summary>
    public interface IJPErrorPopupDelegate : IJPPopupDelegate, IJPOnClosePopupDelegate
    {
        string    HeaderText { get; }
        string    ButtonText { get; }
        string    ErrorMessage { get; }
        /// <summary>
        /// Need not equal the code the texts were chosen from; JPErrorPopupData stores -1 for some
        /// codes.
        /// </summary>
        int        ErrorCode { get; }
        
        void Recover();
    }

    /// <summary>
    /// Log in Promotion popup delegate interface.
    /// </summary>
    public interface IJPPlayerConversionPopupDelegate : IJPPopupDelegate
    {
        /// <summary>
        /// The completion receives true once the award is collected, and false when the request
        /// failed.
        /// </summary>
        void CollectAward(UnityAction<bool> completion);

        void CollectAndShareAward(UnityAction<bool> completion);

        bool IsFacebookPlayer();
        string FormattedAwardAmount();
    }
}
