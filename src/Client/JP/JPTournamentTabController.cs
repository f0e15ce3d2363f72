namespace RENNOTIA.Client.JP
{
    /// <summary>
    /// The sidebar tab of the tournament content: a click selects it.
    /// </summary>
    public class JPTournamentTabController : JPSidebarTab
    {
        public override void SidebarTabClick()
        {
            if (Container != null)
                Container.SelectTab(this);
        }
    }
}
