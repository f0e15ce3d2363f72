/*
 * Builds an object from a params argument array; T doesn't appear in the signature.
 */
namespace Newtonsoft.Json.Serialization
{
	public delegate object ObjectConstructor<T>(params object[] args);
}
