/*
 * A single skill test against one difficulty, with success, success levels and criticals derived
 * from the skill, the roll and the difficulty modifier.
 */
using WFRPGHelper.Tests.DifficultyModifiers;

namespace WFRPGHelper.Tests
{
    class Test : BaseTest
    {
        private int skill;
        private int roll;

        public Test(int skill, int roll, DifficultyTable testDifficulty)
        {
            this.skill = skill;
            this.roll = roll;
            this.difficulty = testDifficulty;
        }

        /// <summary>
        /// A roll equal to the target succeeds. Skill 40 at Challenging (0) needs 40 or lower.
        /// </summary>
        public new bool Success
        {
            get =>
                roll <= skill + this.TestDifficultyLevel;

        }

        public new int SuccessLevels
        {
            // Tens digit of the skill, plus a tenth of the modifier, minus tens digit of the roll;
            // e.g. skill 40, modifier 20, roll 25 gives 4 + 2 - 2 = 4.
            get =>
                (skill / 10) + (this.TestDifficultyLevel / 10) - (roll / 10);
        }

        public new CriticalType Crits
        {
            get =>
                CheckForCrits(roll, Success);
                
        }
    }
}
