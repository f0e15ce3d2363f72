using System;
using System.Globalization;
using UnityEngine;

namespace RENNOTIA.Foundation
{
    public static class PhantomUtil
    {
        /// <summary>
        /// Seconds of Time.time that the game clock skips: the frame loop adds the time spent
        /// paused, so the clock stands still while the application is paused.
        /// </summary>
        public static float timeOffset;

        /// <summary>
        /// The game clock in milliseconds, from Time.time less timeOffset.
        /// </summary>
        public static float PhantomGetTimeMS()
        {
            return (Time.time - timeOffset) * 1000.0f;
        }

        public static PhantomRect CreateRectFromCenterCoord(float centerX, float centerY, float width, float height)
        {
            return new PhantomRect(centerX - width / 2f, centerY - height / 2f, width, height);
        }

        public static PhantomRect CreateRectFromCenterCoord(PhantomPoint center, float width, float height)
        {
            return CreateRectFromCenterCoord(center.x, center.y, width, height);
        }

        /// <summary>
        /// The area that all the rects share; an empty rect (zero size) when they do not overlap.
        /// </summary>
        public static PhantomRect GetCommonAreaOfMultipleRectangles(PhantomArrayList<PhantomRect> rects)
        {
            PhantomRect common = rects[0];
            for (int i = 1; i < rects.Count; i++)
            {
                float left = Mathf.Max(common.x, rects[i].x);
                float top = Mathf.Max(common.y, rects[i].y);
                float right = Mathf.Min(common.x + common.w, rects[i].x + rects[i].w);
                float bottom = Mathf.Min(common.y + common.h, rects[i].y + rects[i].h);
                common = new PhantomRect(left, top, Mathf.Max(0f, right - left), Mathf.Max(0f, bottom - top));
            }
            return common;
        }

        public static bool IsPointInRect(PhantomPoint p, PhantomRect rect)
        {
            return rect.Contains(p);
        }

        /// <summary>
        /// An amount in cents as text: with thousands separators when bCommas, a "$" when
        /// bDollarSign, and the cents when bShowCents (else whole dollars, cut down).
        /// </summary>
        public static string GetFormattedFromCents(long cents, bool bCommas, bool bDollarSign, bool bShowCents)
        {
            string format = (bCommas ? "#,0" : "0") + (bShowCents ? ".00" : string.Empty);
            decimal amount = bShowCents ? cents / 100m : cents / 100;
            return (bDollarSign ? "$" : string.Empty) + amount.ToString(format, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Credits with thousands separators: 12345 gives "12,345".
        /// </summary>
        public static string GetFormattedCreditsString(long credits)
        {
            return credits.ToString("#,0", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Pennies as money: in full with cents unless bAbbreviate; abbreviated, whole dollars
        /// under a thousand, then thousands ("k") and millions ("M") with up to decimals decimals
        /// ($12,500.00 gives "12.5k" with one).
        /// </summary>
        public static string GetAbbreviatedMoneyStringFromPennies(long pennies, bool bAbbreviate, bool bDollarSign, int decimals)
        {
            long dollars = pennies / 100;
            if (!bAbbreviate || dollars < 1000)
            {
                return GetFormattedFromCents(pennies, true, bDollarSign, !bAbbreviate);
            }
            bool millions = dollars >= 1000000;
            decimal amount = Math.Round(dollars / (millions ? 1000000m : 1000m), decimals, MidpointRounding.ToZero);
            return (bDollarSign ? "$" : string.Empty) + amount.ToString("0." + new string('#', decimals), CultureInfo.InvariantCulture) + (millions ? "M" : "k");
        }

        /// <summary>
        /// The point t of the way from a to b (t 0 gives a, 1 gives b).
        /// </summary>
        public static PhantomPoint InterpolatePointsGlobally(PhantomPoint a, PhantomPoint b, float t)
        {
            return new PhantomPoint(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t);
        }

        /// <summary>
        /// The mouse position in normalized screen space, y down.
        /// </summary>
        public static PhantomPoint GetCurrentMouseCoord()
        {
            Vector3 mouse = Input.mousePosition;
            return new PhantomPoint(mouse.x / Screen.width, 1f - mouse.y / Screen.height);
        }

        public static bool IsMouseButtonUp()
        {
            return Input.GetMouseButtonUp(0);
        }
    }
}
