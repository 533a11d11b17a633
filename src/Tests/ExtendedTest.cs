/*
 * Runs one test over several rolls, adding each roll's success levels to a running total and
 * succeeding once that total reaches the required levels; Crits reflects only the latest roll.
 */
using WFRPGHelper.Stats;
using WFRPGHelper.Tests.DifficultyModifiers;

namespace WFRPGHelper.Tests
{
    class ExtendedTest : BaseTest, ITest
    {
        private DifficultyTable testDifficulty;
        private int totalTestLevels;
        private int currentTestLevel;
        private CriticalType currentCrit;

        public ExtendedTest(DifficultyTable testDifficulty, int totalTestlevels)
        {
            this.testDifficulty = testDifficulty;
            this.difficulty = testDifficulty;
            this.totalTestLevels = totalTestlevels;
            this.currentTestLevel = 0;
            this.currentCrit = CriticalType.None;
        }

        public CriticalType TakeTest(int skill, int roll)
        {
            // Integer division truncates; e.g. skill 45, modifier -20, roll 23 add 4 + (-2) - 2 =
            // 0 levels, and high rolls subtract levels.
            this.currentTestLevel += (skill / 10) + (this.TestDifficultyLevel / 10) - (roll / 10);
            bool success = roll <= skill + this.TestDifficultyLevel;
            this.currentCrit = CheckForCrits(roll, success);
            return this.currentCrit;
        }

        public new bool Success { get => this.currentTestLevel >= totalTestLevels; }

        public new int SuccessLevels { get => this.currentTestLevel; }

        public new CriticalType Crits { get => this.currentCrit; }
    }
}
