/*
 * Maps each SGEnvironment value to a value of type T.
 */
namespace RENNOTIA.Client
{	
	public interface ISGEnvironmentLookup<T>
	{
		T LookupValue(SGEnvironment env);
	}
}
