using System;

namespace ValneTec.Utils
{
    /// <summary>
    /// Picks one of ten fixed codes by counting whole weeks since a start date, so the code changes
    /// every 7 days and the cycle repeats every 10 weeks.
    /// </summary>
    public class CsCouponCode
    {
        // Start date of schema: EST
        private static readonly int sY = 2021;
        private static readonly int sM = 4;
        private static readonly int sD = 22;

        /// <summary>
        /// Indexed by week number modulo 10; changing the length changes the cycle length and which
        /// code each week gets.
        /// </summary>
        private static readonly int[] arrCoupon = new int[10] { 754, 839, 912, 444, 467, 327, 457, 444, 354, 332 };

        public static string GetCouponCode(DateTime utc)
        {
            // The start date is passed through ConvertUTCToESTDate, so week boundaries follow that
            // converted date rather than UTC midnight.
            DateTime est = TimeUtils.ConvertUTCToESTDate(new DateTime(sY, sM, sD));

            // Get the difference
            TimeSpan ts = utc - est;

            // Get the number of weeks
            int nWeeks = (int)(ts.TotalDays / 7);

            // Get the index
            int idx = nWeeks % 10;

            // Return the coupon code
            string code = string.Format("AM{0}", arrCoupon[idx]);
            return code;
        }

        /// <summary>
        /// Must use the same start date and week count as GetCouponCode, or the expiry shown will
        /// not match the code returned.
        /// </summary>
        public static DateTime GetValidTill(DateTime utc)
        {
            DateTime est = TimeUtils.ConvertUTCToESTDate(new DateTime(sY, sM, sD));

            // Get the difference
            TimeSpan ts = utc - est;

            // Get the number of weeks
            int nWeeks = (int)(ts.TotalDays / 7);

            // For example, 3 whole weeks after the start gives start plus 22 days.
            return est.AddDays(7 * nWeeks + 1);
        }
    } // End of class CsCouponCode
} // End of namespace ValneTec.Utils
