/*
 * Creator<T> makes a T from no arguments, and D1 returns an object from none.
 */
namespace Newtonsoft.Json.Utilities
{
	internal delegate T Creator<T>();

	public delegate object D1();
}
