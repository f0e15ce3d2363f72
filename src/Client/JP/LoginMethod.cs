/*
 * Login methods for login events and the preferred method; NotSet is 0, the default, and Count is
 * 5.
 */
namespace RENNOTIA.Client.JP { 
	public enum LoginMethod {
		NotSet = 0,
		Guest = 1,
		Facebook = 2,
        Yahoo = 3,
        Phantom = 4,

		Count = 5,
	}
}
