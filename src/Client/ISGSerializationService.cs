/*
 * JSON serialization service built on Newtonsoft settings. It can serialize, deserialize by a
 * generic or a runtime Type, and populate an existing instance from JSON.
 */
using System;
using Newtonsoft.Json;

namespace RENNOTIA.Client
{
	public interface ISGSerializationService : IDisposable, ISGLogging, ISGService, ISGJsonReference
	{
		JsonSerializerSettings SerializationSettings { get; }

		string Serialize(object obj);
		T Deserialize<T>(string obj);
		void Popuplate(object instance, string json);

		/// <summary>
		/// Use this non-generic form when the target type is only known at run time as a Type
		/// value.
		/// </summary>
		object Deserialize(string obj, Type type);
	}
}
