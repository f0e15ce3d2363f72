/*
 * Calls into a target object with params arguments and returns a TResult.
 */
namespace Newtonsoft.Json.Utilities
{
	internal delegate TResult MethodCall<T, TResult>(T target, params object[] args);
}
