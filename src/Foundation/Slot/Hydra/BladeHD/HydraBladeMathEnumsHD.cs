/*
 * Integer ids for the two reel sets, plus their count.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD
{
	public class HydraBladeMathEnumsHD
	{
		public const int MAIN_REEL_SET = 0;
		public const int FREE_SPINS_REEL_SET = 1;
		public const int REEL_SET_COUNT = 2;
	}
}
