/*
 * Resolves an attacker's d100 roll against a defender's: each side gets success levels from the
 * tens digits of its skill and roll plus its modifier, the higher levels win, and criticals are
 * read from each roll. Success, SuccessLevels and Crits give the attacker's view.
 */
namespace WFRPGHelper.Tests
{
    class OpposedTest : BaseTest, ITest
    {
        private int attackSkill;
        private int attackRoll;
        private int defenceSkill;
        private int defenceRoll;
        protected int attackerModifier;
        protected int defenderModifier;

        public OpposedTest(int attackSkill, int attackRoll, int defenceSkill, int defenceRoll)
        {
            this.attackSkill = attackSkill;
            this.attackRoll = attackRoll;
            this.defenceSkill = defenceSkill;
            this.defenceRoll = defenceRoll;
        }

        public bool SuccessfulAttack
        {
            // As in Test, a roll equal to the target succeeds; difficulty plays no part here.
            get => 0 <= this.attackSkill + (this.attackerModifier * 10) - this.attackRoll;
        }

        public bool SuccessfulDefence
        {
            get => 0 <= this.defenceSkill + (this.defenderModifier * 10) - this.defenceRoll;
        }

        public int AttackSuccessLevel
        {
            // E.g. skill 45, modifier 0, roll 32: 4 - 3 + 0 = 1.
            get => (this.attackSkill / 10) - (this.attackRoll / 10) + attackerModifier;
        }

        public int DefenceSuccessLevel
        {
            get => (this.defenceSkill / 10) - (this.defenceRoll / 10) + defenderModifier;
        }

        public bool AttackDefeatsDefence
        {
            get
            {
                bool result = false;
                // Equal levels go to the higher skill, and equal skill as well goes to the
                // defender; e.g. attack 45 rolling 32 and defence 50 rolling 41 both score 1, so
                // the defence wins.
                if (AttackSuccessLevel > DefenceSuccessLevel)
                    result = true;
                else if (AttackSuccessLevel == DefenceSuccessLevel)
                    if (attackSkill > defenceSkill)
                        result = true;
                return result;
            }
        }

        public int TestSuccessLevels
        {
            get => (this.AttackSuccessLevel) - DefenceSuccessLevel;
        }

        /// <summary>
        /// The attacker's critical counts as a success only when the attack wins, while the
        /// defender's uses its own roll against its own target.
        /// </summary>
        public CriticalType AttackerCrits { get => CheckForCrits(this.attackRoll, this.AttackDefeatsDefence); }

        public CriticalType DefenderCrits { get => CheckForCrits(this.defenceRoll, this.SuccessfulDefence); }

        public new bool Success
        {
            get =>
                this.AttackDefeatsDefence;
        }

        public new int SuccessLevels
        {
            get =>
                this.TestSuccessLevels;
        }

        public new CriticalType Crits
        {
            get =>
                this.AttackerCrits;
        }
    }
}
