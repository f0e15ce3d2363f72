using System.Collections.Generic;

namespace RENNOTIA.Client
{
    /// <summary>
    /// One value per environment, read from JSON as {"Development": ..., "Production": ...}.
    /// </summary>
    public class SGEnvironmentLookup<T> : Dictionary<SGEnvironment, T>, ISGEnvironmentLookup<T>
    {
        public T LookupValue(SGEnvironment env) {
            return this[env];
        }
    }
}
