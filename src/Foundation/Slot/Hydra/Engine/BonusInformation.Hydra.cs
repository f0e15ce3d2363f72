namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The Hydra games' part of a task: the tasks that it brings with it (a free-spin award's
	/// click-to-continue), queued right after it.
	/// </summary>
	public partial class BonusInformation
	{
		public PhantomArrayList<BonusInformation> m_TaskQueue = new PhantomArrayList<BonusInformation>();
		public bool bNeedToShowTriggeredText;
		public bool bNeedToShowFreeSpinsRemainText;

		public PhantomArrayList<BonusInformation> GetTaskQueue()
		{
			return m_TaskQueue;
		}
	}
}
