/*
 * Maps difficulties to percentage modifiers and back through one array, indexed by the enum's
 * integer value.
 */
using System;

namespace WFRPGHelper.Tests.DifficultyModifiers
{
    internal static class TestDifficulty
    {
        public static int[] testDifficultyModifier = new int[] { 90, 80, 70, 60, 50, 40, 30, 20, 10, 0, -10, -20, -30, -40, -50, -60, -70, -80, -90 };

        public static int TestDifficultyToModifier(Enum difficultyTable)
        {
            // An enum whose integer is 9 gives 0 and index 0 gives 90; integers outside 0 to 18
            // throw IndexOutOfRangeException.
            return testDifficultyModifier[Convert.ToInt32(difficultyTable)];
        }

        public static DifficultyTable ModifierToTestDifficulty(int modifier)
        {
            // Clamps to -90..90 before searching, e.g. -120 becomes -90 at index 18; sums of table
            // entries are multiples of 10, so they are found.
            return (DifficultyTable)Array.IndexOf(testDifficultyModifier, Math.Max(-90, Math.Min(modifier, 90)));
        }
    }
}
