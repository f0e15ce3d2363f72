using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Linq;

namespace RENNOTIA.Client.JP
{
	///controller in charge of initializing information on an error popup based on an error popup delegate
	///popups open up whenever a service moniutore recieves an error result from a call
	public class JPErrorPopupController : JPDelegatedPopup<IJPErrorPopupDelegate>
	{
		///the prefix for the error code
		[SerializeField]
		private string errorCodeText;

		///error header text bar
		[SerializeField]
		private Text headerText;

		///error content
		[SerializeField]
		private Text contentText;

		///error code
		[SerializeField]
		private Text errorCode;

		///button text
		[SerializeField]
		private Text buttonText;

		#region Accessors

		public string ErrorCodeText
		{
			get
			{
				return errorCodeText;
			}

			set
			{
				errorCodeText = value;
			}
		}

		public Text HeaderText
		{
			get
			{
				return headerText;
			}

			set
			{
				headerText = value;
			}
		}

		public Text ContentText
		{
			get
			{
				return contentText;
			}

			set
			{
				contentText = value;
			}
		}

		public Text ErrorCode
		{
			get
			{
				return errorCode;
			}

			set
			{
				errorCode = value;
			}
		}

		public Text ButtonText
		{
			get
			{
				return buttonText;
			}

			set
			{
				buttonText = value;
			}
		}

		#endregion

		public override void Close()
		{

			// The delegate is told before the popup closes.
			PopupDelegate.OnClose();
			base.Close();
		}

		/// <summary>
		/// Calls the recover function from the current popup delegate.
		/// </summary>
		public virtual void Recover()
		{
			// Goes straight to base.Close, so the delegate gets Recover but not OnClose.
			PopupDelegate.Recover();
			base.Close();
		}

		protected IEnumerator Start()
		{
			StartCoroutine(base.Start());
			// The delegate is assigned after the popup is created, so text setup waits a frame at
			// a time until it arrives, then runs once.
			while (PopupDelegate == null)
			{
				yield return null;
			}

			SetText();
		}

		/// <summary>
		/// Sets up the text based on the popup delegate.
		/// </summary>
		private void SetText()
		{
			HeaderText.text = PopupDelegate.HeaderText;
			ContentText.text = PopupDelegate.ErrorMessage;
			// A negative code hides the code field; callers pass -1 for messages without a code.
			if (PopupDelegate.ErrorCode < 0)
			{
				ErrorCode.gameObject.SetActive(false);
			}
			else
			{
				// ErrorCodeText is a format string with {0} as the code; for example "Error {0}"
				// with 42 becomes "Error 42".
				ErrorCode.text = string.Format(ErrorCodeText, PopupDelegate.ErrorCode.ToString());
			}
			ButtonText.text = PopupDelegate.ButtonText;
		}
	}
}
