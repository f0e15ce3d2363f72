namespace RENNOTIA.Client
{
	/// <summary>
	/// A service that lives as a component on the client's "Services" object.
	/// </summary>
	public interface ISGMonoBehaviourService : ISGProvidableService, ISGMonoBehaviour
	{
	}
}
