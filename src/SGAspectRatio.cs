/*
 * Ratios ordered by width over height: 1.25, 1.33, 1.5, 1.6 and 1.78.
 */
namespace RENNOTIA
{
	public enum SGAspectRatio
	{
		Aspect5by4 = 0,
		Aspect4by3 = 1,
		Aspect3by2 = 2,
		Aspect16by10 = 3,
		Aspect16by9 = 4,
	}
}
