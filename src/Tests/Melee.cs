/*
 * A melee opposed test where each side's advantage adds 10 per point to its success target and 1
 * per point to its success levels, and which reports each side's advantage after the exchange.
 */
using WFRPGHelper.Stats;
using WFRPGHelper.Tests.DifficultyModifiers;

namespace WFRPGHelper.Tests
{
    class Melee : OpposedTest, ICombatTest, ITest
    {
        private int attackAdvantage;
        private int defenceAdvantage;

        public Melee(int attackSkill, int attackRoll, int defenceSkill, int defenceRoll, int attackAdvantage, int defenceAdvantage) : base(attackSkill, attackRoll, defenceSkill, defenceRoll)
        {
            this.attackAdvantage = attackAdvantage;
            this.defenceAdvantage = defenceAdvantage;
            // These feed OpposedTest's modifiers, which default to 0 there.
            this.attackerModifier = attackAdvantage;
            this.defenderModifier = defenceAdvantage;
        }

        public int NewAttackerAdvantage
        {
            get
            {
                // The winner gains one advantage and the loser drops to 0; e.g. with attacker 2
                // and defender 3, an attacker win gives attacker 3 and defender 0.
                int advantage = 0;
                if(this.AttackDefeatsDefence)
                {
                    advantage = attackAdvantage + 1;
                }
                return advantage;
            }
        }

        public int NewDefenderAdvantage
        {
            get
            {
                int advantage = 0;
                if (!this.AttackDefeatsDefence)
                {
                    advantage = defenceAdvantage + 1;
                }
                return advantage;
            }
        }

        public CriticalType AttackerCrit { get => AttackerCrits; }

        public CriticalType DefenderCrit { get => DefenderCrits; }
    }
}
