namespace WFRPGHelper.Weps.RangedWeps
{
    /// <summary>
    /// Static Class to handle the calcuation of range to distance.
    /// </summary>
    internal static class RangeAndDistance
    {
        /// <summary>
        /// Converts a distance to a range category.
        /// </summary>
        /// <param name="distance">
        /// The shooters distance.
        /// </param>
        /// <param name="wepRange">
        /// The weapons range.
        /// </param>
        /// <returns>
        /// A range category.
        /// </returns>
        public static string DistanceToRange(int distance, int wepRange)
        {
            string range = "Out Of Range";

            // Bands are checked from nearest outward; integer division rounds down, so for a range
            // of 24, 2 is Point Blank, 12 is Short, 24 Medium, 48 Long and 72 Extreame.
            if ((wepRange / 10) >= distance)
            {
                range = "Point Blank";
            }
            else if ((wepRange / 2) >= distance)
            {
                range = "Short";
            }
            else if (wepRange >= distance)
            {
                range = "Medium";
            }
            else if ((wepRange * 2) >= distance)
            {
                range = "Long";
            }
            else if ((wepRange * 3) >= distance)
            {
                // Anything further than three times the weapon range keeps "Out Of Range"; a
                // weapon range of 0 gives Point Blank only at a distance of 0 or less.
                range = "Extreame";
            }

            return range;
        }
    }
}
