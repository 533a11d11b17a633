/*
 * Base for skill tests: holds the chosen difficulty, turns it into a percentage modifier, and
 * classifies a d100 roll as a critical. Its Success, SuccessLevels and Crits throw; subclasses
 * hide them with new members, which are reached through the subclass type or through ITest where a
 * subclass lists ITest again or implements it explicitly.
 */
using System;
using System.Linq;
using WFRPGHelper.Tests.DifficultyModifiers;

namespace WFRPGHelper.Tests
{
    abstract class BaseTest : ITest
    {
        protected DifficultyTable difficulty;

        public int TestDifficultyLevel
        {
            // Despite the name, this is the modifier from TestDifficulty's array, such as 20 or
            // -30, not an index.
            get => TestDifficulty.TestDifficultyToModifier(difficulty);
        }

        public bool Success
        {
            get =>
                throw new NotSupportedException();
        }

        public int SuccessLevels
        {
            get =>
                throw new NotSupportedException();
        }

        public CriticalType Crits
        {
            get =>
                throw new NotSupportedException();
        }

        /// <summary>
        /// The three lists share no value, so check order never matters; e.g. roll 44 on success
        /// gives EvenCritcalSuccess, roll 45 gives None.
        /// </summary>
        protected static CriticalType CheckForCrits(int roll, bool success)
        {
            CriticalType crits = CriticalType.None;
            if (success)
            {
                if (Critical.CriticalOdds.Contains(roll))
                {
                    crits = CriticalType.OddCritcalSuccess;
                }
                else if (Critical.CriticalEvens.Contains(roll))
                {
                    crits = CriticalType.EvenCritcalSuccess;
                }
                else if (Critical.CriticalDecimals.Contains(roll))
                {
                    crits = CriticalType.DecimalCriticalSuccess;
                }
            }
            else
            {
                if (Critical.CriticalOdds.Contains(roll))
                {
                    crits = CriticalType.OddCriticalFail;
                }
                else if (Critical.CriticalEvens.Contains(roll))
                {
                    crits = CriticalType.EvenCriticalFail;
                }
                else if (Critical.CriticalDecimals.Contains(roll))
                {
                    crits = CriticalType.DecimalCritcalFail;
                }
            }
            return crits;
        }
    }
}
