namespace RENNOTIA.Foundation.Slot.MysticalUnicorn
{
	/// <summary>
	/// MysticalUnicorn: the classic game on its controller's math.
	/// </summary>
	public class MysticalUnicornSlotGame : OBDEREL5x4GPlusDeluxeSlotGame
	{
	}

	/// <summary>
	/// MysticalUnicorn's math; its strips and pays are not in the first commit, so it plays the plainest data.
	/// </summary>
	public class MysticalUnicornMathObderel96Percent : WMSWIAMathClass
	{
	}
}
