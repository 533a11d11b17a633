/*
 * Pins down the arithmetic beneath the tab jobs: how Number reads and clamps d100 values, which
 * critical kind a roll earns, how opposed melee tests are settled, how stacked difficulties past
 * ninety land on the table's ends, and how conditions feed modifiers into an actor's stats. Each
 * test builds its objects directly and asserts exact results, so the inline numbers serve as
 * worked examples of the rules.
 */
namespace WFRPGHelper.UnitTests
{
    using System.Collections.Generic;
    using System.Linq;
    using WFRPGHelper.Actors;
    using WFRPGHelper.Conditions;
    using WFRPGHelper.Stats;
    using WFRPGHelper.Tests;
    using WFRPGHelper.Tests.DifficultyModifiers;
    using Xunit;

    /// <summary>
    /// The rules the jobs rest on: d100 numbers, criticals, the opposed test, difficulty and conditions.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void NumberClampsReadsDoubleZeroAsHundredAndShowsTwoDigits()
        {
            Assert.Equal(0, new Number(-5).Value);
            Assert.Equal(100, new Number(150).Value);
            // With two digits the first is the units and the second the tens, so (7, 4) reads 47
            // and a double zero reads as 100.
            Assert.Equal(100, new Number(0, 0).Value);
            Assert.Equal(47, new Number(7, 4).Value);
            Assert.Equal("07", new Number(7).ToString());
        }

        [Theory]
        [InlineData(33, CriticalType.OddCritcalSuccess)]
        [InlineData(77, CriticalType.OddCriticalFail)]
        [InlineData(22, CriticalType.EvenCritcalSuccess)]
        [InlineData(88, CriticalType.EvenCriticalFail)]
        [InlineData(40, CriticalType.DecimalCriticalSuccess)]
        [InlineData(70, CriticalType.DecimalCritcalFail)]
        [InlineData(45, CriticalType.None)]
        public void ShotCriticalFollowsRollAndSuccess(int roll, CriticalType expected)
        {
            // Against 50, doubles split by odd or even digit and by pass or fail, rolls ending in
            // zero give the decimal kinds, and 45 gives none.
            Assert.Equal(expected, new RangeTest(50, roll, new List<DifficultyTable>()).AttackerCrit);
        }

        [Fact]
        public void MeleeCriticalsFollowContestForAttackerAndOwnRollForDefender()
        {
            // Both sides pass their own rolls, but the defender's SL 4 beats the attacker's SL 1;
            // the attacker's 22 is judged by losing the contest while the defender's 11 is judged
            // by its own pass.
            Melee test = new Melee(30, 22, 50, 11, 0, 0);

            Assert.False(test.AttackDefeatsDefence);
            Assert.Equal(CriticalType.EvenCriticalFail, test.AttackerCrit);
            Assert.Equal(CriticalType.OddCritcalSuccess, test.DefenderCrit);
        }

        [Fact]
        public void ExtendedTestCountsRollEqualToTargetAsSuccess()
        {
            // A roll of 50 against 50 passes and ends in zero, so it earns the decimal success.
            Assert.Equal(CriticalType.DecimalCriticalSuccess, new ExtendedTest(DifficultyTable.Challenging, 1).TakeTest(50, 50));
        }

        [Fact]
        public void OpposedTieGoesToHigherSkillThenToDefence()
        {
            // Both sides score SL 1; the first tie goes to the attacker's higher skill of 45, and
            // the second, with equal skill, goes to the defence.
            Assert.True(new Melee(45, 35, 40, 30, 0, 0).AttackDefeatsDefence);
            Assert.False(new Melee(40, 35, 40, 30, 0, 0).AttackDefeatsDefence);
        }

        [Fact]
        public void AdvantageAddsToTargetAndSuccessLevels()
        {
            // A roll of 45 against 40 fails with no advantage, while one point of advantage turns
            // it into a pass with SL 1.
            Assert.False(new Melee(40, 45, 40, 99, 0, 0).SuccessfulAttack);
            Melee test = new Melee(40, 45, 40, 99, 1, 0);
            Assert.True(test.SuccessfulAttack);
            Assert.Equal(1, test.AttackSuccessLevel);
        }

        [Fact]
        public void DifficultyPastNinetyMapsToTableEnds()
        {
            var easy = new List<DifficultyTable> { DifficultyTable.VeryVeryVeryVeryEasy, DifficultyTable.Easy };
            var hard = new List<DifficultyTable> { DifficultyTable.VeryVeryVeryVeryHard, DifficultyTable.Hard };

            // The easy pair stacks past the table's top and lands on 90, so even skill 0 passes a
            // roll of 85; the hard pair lands on −90.
            RangeTest test = new RangeTest(0, 85, easy);
            Assert.Equal(90, test.TestDifficultyLevel);
            Assert.True(test.Success);
            Assert.Equal(-90, new RangeTest(100, 5, hard).TestDifficultyLevel);
        }

        [Fact]
        public void ConditionModifierChangesTheStatItNames()
        {
            IActor actor = new Standard();
            actor.Characteristics.First(c => c.Name == "WS").Original = new Number(40);
            var condition = new ConditionBase("Wounded");
            condition.Modifiers.Add(new Modifier("Arm", "WS", -10));
            condition.Modifiers.Add(new Modifier("Limp", "Dodge", 15));

            // Adding the condition to the actor is enough; the stats recompute without any further
            // call.
            actor.Conditions.Add(condition);

            // WS 40 with −10 gives 30, and Melee (Basic) follows WS to 30; Dodge gets its +15
            // while Ag, still 0, is unchanged, so a skill modifier does not reach the
            // characteristic.
            Assert.Equal(30, actor.Characteristics.First(c => c.Name == "WS").Value.Value);
            Assert.Equal(30, actor.Advances.First(s => s.Name == "Melee (Basic)").Value.Value);
            Assert.Equal(15, actor.Advances.First(s => s.Name == "Dodge").Value.Value);
            Assert.Equal(0, actor.Characteristics.First(c => c.Name == "Ag").Value.Value);
        }

        [Fact]
        public void GoLastInTheConditionListTakesItsPenaltyAndEndsWithTheTurn()
        {
            var conditions = new List<ICondition> { new GoLast("Go last") };

            // StartGo is what sets the −100 penalty, and EndTurn then removes the condition from
            // the list it was given.
            conditions.ForEach(c => c.StartGo());
            Assert.Equal(-100, conditions[0].Modifiers.Single().Value);
            RemoveConditions.EndTurn(1, conditions);

            Assert.Empty(conditions);
        }
    }
}
