namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.Kiss
{
	/// <summary>
	/// The places of the logo's rectangles in KissHydraCoords, in the file's order.
	/// </summary>
	public enum TILE_COORD
	{
		LOGO_CLIP_RECT,
		LOGO_BG_CLIP_RECT,
		LOGO_LEFTLIGHT_POS,
		LOGO_RIGHTLIGHT_POS,
		LOGO_FLAMES
	}
}
