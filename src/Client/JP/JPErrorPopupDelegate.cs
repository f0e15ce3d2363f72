/*
 * Turns an exception, a numeric code or explicit text into the header, button, message and code
 * shown by the error popup, and keeps the close and recovery callbacks the popup invokes.
 * Translation runs inside the constructors, so the values are fixed once built. The two request
 * classes queue such a delegate at Critical priority under different popup names.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;

namespace RENNOTIA.Client.JP
{
    public class JPErrorPopupData : IJPErrorPopupDelegate
    {
        public string    HeaderText { get; protected set; }
        public string    ButtonText { get; protected set; }
        public string    ErrorMessage { get; protected set; }
        public int       ErrorCode { get; protected set; }

        protected UnityAction CloseAction { get; set; }
        protected UnityAction RecoveryAction { get; set; }

        /// <summary>
        /// The exception must not be null, because TranslateException reads its Message when it is
        /// not a timeout exception.
        /// </summary>
        public JPErrorPopupData(Exception exc, UnityAction closeAction, UnityAction recoveryAction = null)
        {
            TranslateException(exc);
            CloseAction = closeAction;
            RecoveryAction = recoveryAction;
        }

        /// <summary>
        /// A code with no case of its own still gets text from the default branch, so any int is
        /// accepted.
        /// </summary>
        public JPErrorPopupData(int errorCode, UnityAction closeAction, UnityAction recoveryAction = null)
        {
            TranslateErrorCode(errorCode);
            CloseAction = closeAction;
            RecoveryAction = recoveryAction;
        }

        /// <summary>
        /// Uses the given text unchanged with no translation, and takes the message before the
        /// button, unlike the property order.
        /// </summary>
        public JPErrorPopupData(string header, string message, string button, int errorCode, UnityAction closeAction, UnityAction recoveryAction = null)
        {
            HeaderText = header;
            ButtonText = button;
            ErrorMessage = message;
            ErrorCode = errorCode;

            CloseAction = closeAction;
            RecoveryAction = recoveryAction;
        }

        /// <summary>
        /// Both callbacks are optional, and a null one is simply skipped, so the popup can always
        /// call OnClose and Recover.
        /// </summary>
        public void OnClose()
        {
            if(CloseAction != null)
            {
                CloseAction();
            }
        }

        public void Recover()
        {
            if(RecoveryAction != null)
            {
                RecoveryAction();
            }
        }

        /// <summary>
        /// The timeout test comes first, so a timeout is reported as lost connection with code 2000
        /// even if it is also a server error. The message match is lowercased, so any casing of the
        /// phrase counts.
        /// </summary>
        protected void TranslateException(Exception exc)
        {
            if (exc is SGServerTimeoutException || exc.Message.ToLowerInvariant().Contains("resolving host timed out"))
            {
                HeaderText = "LOST CONNECTION TO SERVER";
                ButtonText = "OK";
                ErrorMessage = "LOST CONNECTION TO SERVER.  PLEASE TRY AGAIN LATER.";
                ErrorCode = 2000;
            }
            else if (exc is SGServerErrorException)
            {
                SGServerErrorException sgException = (exc as SGServerErrorException);
                // Server errors reuse the code table, taking the code carried in the exception's
                // nested Error object.
                TranslateErrorCode(sgException.Error.Error);
            }
            else
            {
                HeaderText = "ERROR";
                ButtonText = "OK";
                ErrorMessage = "THERE WAS AN ERROR.";
                // Any other exception gets generic text with code -1.
                ErrorCode = -1;
            }
        }


        /// <summary>
        /// Most cases keep the given code in ErrorCode, but 50, 100 and 1000000 set it to -1. For
        /// example, 7 falls to the default and shows "THERE WAS AN ERROR." with ErrorCode 7, while
        /// 100 shows the download text with ErrorCode -1.
        /// </summary>
        protected void TranslateErrorCode(int errorCode)
        {
            switch (errorCode)
            {
                // Case 1 gives the same result as the default branch.
                case 1:
                    HeaderText = "ERROR";
                    ButtonText = "OK";
                    ErrorMessage = "THERE WAS AN ERROR.";
                    ErrorCode = errorCode;
                    break;

                case 2:
                    HeaderText = "INCORRECT PASSWORD";
                    ButtonText = "OK";
                    ErrorMessage = "THE PASSWORD YOU ENTERED WAS INCORRECT.";
                    ErrorCode = errorCode;
                    break;

                case 3:
                    HeaderText = "SORRY!";
                    ButtonText = "OK";
                    ErrorMessage = "WE CANNOT LOCATE THE EMAIL YOU ENTERED. PLEASE TRY AGAIN.";
                    ErrorCode = errorCode;
                    break;

                case 4:
                    HeaderText = "SORRY!";
                    ButtonText = "OK";
                    ErrorMessage = "THE EMAIL YOU ENTERED IS ALREADY IN USE. PLEASE TRY AGAIN.";
                    ErrorCode = errorCode;
                    break;

                case 50:
                    HeaderText = "CONNECTION ERROR";
                    ButtonText = "OK";
                    ErrorMessage = "There was an error with your spin. Your bet has been refunded. If this problem persists, please check your internet connection.";
                    ErrorCode = -1;
                    break;

                case 100:
                    HeaderText = "DOWNLOAD IN PROGRESS";
                    ButtonText = "OK";
                    ErrorMessage = "You are presently downloading a slot.\nPlease wait for this to complete, or press to close.";
                    ErrorCode = -1;
                    break;

                case 500:
                    HeaderText = "SORRY!";
                    ButtonText = "OK";
                    ErrorMessage = "WE ENCOUNTERED AN ERROR.";
                    ErrorCode = errorCode;
                    break;

                case 1000:
                    HeaderText = "LOGIN ATTEMPT FAILED";
                    ButtonText = "OK";
                    ErrorMessage = "WE WERE NOT ABLE TO COMPLETE YOUR LOGIN";
                    ErrorCode = errorCode;
                    break;

                // This case alone uses "UPDATE" as the button text.
                case 1000000:
                    HeaderText = "NEW UPDATE AVAILABLE!";
                    ButtonText = "UPDATE";
                    ErrorMessage = "We've updated Jackpot Party Casino! Get ready for Great New Content, New Features, and Much More!";
                    ErrorCode = -1;
                    break;

                default:
                    HeaderText = "ERROR";
                    ButtonText = "OK";
                    ErrorMessage = "THERE WAS AN ERROR.";
                    ErrorCode = errorCode;
                    break;
            }
        }
    }


    /// <summary>
    /// Both request classes share priority, popup type and uniqueness, and differ only in the popup
    /// name they load.
    /// </summary>
    public class JPErrorPopupRequest : JPDelegatedPopupRequest<IJPErrorPopupDelegate>
    {
        public JPErrorPopupRequest(IJPErrorPopupDelegate popupDelegate) : base("ErrorPopup", PopupPriority.Critical, JPPopupType.Error, popupDelegate, true)
        {
        }
    }

    public class JPForceUpdatePopupRequest : JPDelegatedPopupRequest<IJPErrorPopupDelegate>
    {
        public JPForceUpdatePopupRequest(IJPErrorPopupDelegate popupDelegate) : base("ForceUpdatePopup", PopupPriority.Critical, JPPopupType.Error, popupDelegate, true)
        {
        }
    }
}
