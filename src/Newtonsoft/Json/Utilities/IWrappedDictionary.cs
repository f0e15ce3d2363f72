/*
 * Non-generic dictionary wrapper that exposes the dictionary it wraps.
 */
using System.Collections;

namespace Newtonsoft.Json.Utilities
{
	internal interface IWrappedDictionary : IDictionary
	{
		object UnderlyingDictionary { get; }
	}
}
