/*
 * Roll values counted as criticals by CheckForCrits: odd doubles, even doubles, and multiples of
 * ten from 10 to 90.
 */
using System.Collections.Generic;

namespace WFRPGHelper.Tests
{
    public class Critical
    {
        public static readonly List<int> CriticalOdds = new List<int>() {11, 33, 55, 77, 99};
        public static readonly List<int> CriticalEvens = new List<int>() { 22, 44, 66, 88 };
        public static readonly List<int> CriticalDecimals = new List<int>() { 10, 20, 30, 40, 50, 60, 70, 80, 90 };
    }
}
