/*
 * Gives an object a Guid Id. With OptIn, only members explicitly marked for JSON are serialized.
 */
using System;
using Newtonsoft.Json;

namespace RENNOTIA
{
	[JsonObject(MemberSerialization.OptIn)]
	public interface ISGJsonReference
	{
		Guid Id { get; set; }
	}
}
