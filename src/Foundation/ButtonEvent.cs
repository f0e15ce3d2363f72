namespace RENNOTIA.Foundation
{
	/// <summary>
	/// Plain data for a button event; nothing in this class fills or checks the fields.
	/// </summary>
	public class ButtonEvent
	{
		public int	eventID;//Raw integer representation of the event type.
		public PhantomPoint	p;//The point at which the user clicked.
		public string		controlName;//The control name
	};
}
