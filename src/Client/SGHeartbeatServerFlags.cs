/*
 * Event carrying named config flags; SGHeartbeatService uses the Enabled flag of each SGConfig to
 * update its active flag set.
 */
using System.Collections.Generic;

namespace RENNOTIA.Client
{
	public class SGHeartbeatServerFlags
	{
		private HashSet<KeyValuePair<string, SGKeyObject>> flags;

		// Constructors
		public SGHeartbeatServerFlags(HashSet<KeyValuePair<string, SGKeyObject>> flags)
		{
			Flags = flags;
		}

		// Properties
		public HashSet<KeyValuePair<string, SGKeyObject>> Flags { get { return flags; } protected set { flags = value; } }
	}
}
