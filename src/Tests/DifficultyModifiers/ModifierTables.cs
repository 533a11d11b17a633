/*
 * Adds up the percentage modifiers of several difficulties; e.g. entries at indexes 8 and 12 give
 * 10 + -30 = -20, and an empty list gives 0.
 */
using System.Collections.Generic;
using static WFRPGHelper.Tests.DifficultyModifiers.TestDifficulty;

namespace WFRPGHelper.Tests.DifficultyModifiers
{
    internal static class ModifierTables
    {
        public static int CalulateModifiers(List<DifficultyTable> Values)
        {
            int modifier = 0;
            foreach (var value in Values)
            {
                modifier += TestDifficultyToModifier(value);
            }
            return modifier;
        }
    }
}
