/*
 * A ranged attack test whose difficulty is the sum of all chosen category modifiers, clamped to
 * ±90 and turned back into one DifficultyTable.
 */
using System.Collections.Generic;
using WFRPGHelper.Tests.DifficultyModifiers;

namespace WFRPGHelper.Tests
{
    class RangeTest : Test, ICombatTest, ITest
    {
        public RangeTest(int skill, int roll, List<DifficultyTable> difficultyModifiers) : base(skill, roll, TestDifficulty.ModifierToTestDifficulty(ModifierTables.CalulateModifiers(difficultyModifiers)))
        {
        }

        public CriticalType AttackerCrit { get => Crits; }

        public CriticalType DefenderCrit { get => CriticalType.None; }

        /// <summary>
        /// These explicit ITest members route interface calls to Test's hiding properties instead
        /// of BaseTest's throwing ones.
        /// </summary>
        bool ITest.Success
        {
            get { return Success; }
        }

        int ITest.SuccessLevels
        {
            get { return SuccessLevels; }
        }

        CriticalType ITest.Crits
        {
            get { return Crits; }
        }
    }
}
