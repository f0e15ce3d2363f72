/*
 * Error popup delegate that supplies header, button and message text, an integer error code, and a
 * Recover action.
 */
namespace RENNOTIA.Client.JP
{
	public interface IJPErrorPopupDelegate : IJPOnClosePopupDelegate, IJPPopupDelegate
	{
		string HeaderText { get; }
		string ButtonText { get; }
		string ErrorMessage { get; }
		int ErrorCode { get; }
		void Recover();
	}
}
