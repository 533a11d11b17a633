/*
 * Drives the actor, skill, opposed-test and ranged-modifier classes through the same calls the
 * window makes, and checks what each tab would display. Several tests build a Standard actor and
 * read values back through its Characteristics and Advances, so a skill's value is seen to follow
 * the characteristic it rests on. The ranged tests read the static Categories shared across tests,
 * so the one that changes selections puts every category back to its default before asserting.
 */
namespace WFRPGHelper.UnitTests
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using WFRPGHelper.Actors;
    using WFRPGHelper.Stats;
    using WFRPGHelper.Tests;
    using WFRPGHelper.Tests.DifficultyModifiers;
    using WFRPGHelper.Weps.RangedWeps;
    using Xunit;

    /// <summary>
    /// One test a job of the window's four tabs, called the way MainWindow's handlers call the classes.
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void CharacterTabAndSkillTestListStatsAndSkillValues()
        {
            IActor actor = new Standard();
            // Wrapping the actor's lists the way a bound grid would shows that editing an entry
            // through the wrapper changes the actor's own objects.
            var characteristics = new ObservableCollection<Characteristic>(actor.Characteristics);
            var skills = new ObservableCollection<AdvancedSkills>(actor.Advances);

            Assert.Equal(new[] { "WS", "BS", "S", "T", "I", "Ag", "Dex", "Int", "WP", "Fel" }, characteristics.Select(c => c.Name));
            characteristics.First(c => c.Name == "WS").Original = new Number(35);
            // Melee (Basic) has no value of its own here, so setting WS to 35 shows straight
            // through as "35".
            Assert.Equal("35", skills.First(s => s.Name == "Melee (Basic)").Value.ToString());
            // Ag was never set, so Dodge reads zero, and zero displays padded as "00".
            Assert.Equal("00", skills.First(s => s.Name == "Dodge").Value.ToString());
            // The two entries are "Melee (Basic)" and the unspecialised "Melee" used by the next
            // test.
            Assert.Equal(2, actor.Advances.Count(s => s.Name.Contains("Melee")));
        }

        [Fact]
        public void SpecialisationShowsInSkillDescription()
        {
            AdvancedSkills skill = new Standard().Advances.First(s => s.Name == "Melee");
            // Recording property names shows which bindings a view would be told to refresh.
            var changed = new List<string>();
            ((INotifyPropertyChanged)skill).PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            skill.Specialisation = "Sword";

            Assert.Equal("Melee (Sword)", skill.SpecialisationDescription);
            Assert.Contains("SpecialisationDescription", changed);
            // A specialisation that is only whitespace is treated as none, so the bare skill name
            // is shown.
            skill.Specialisation = " ";
            Assert.Equal("Melee", skill.SpecialisationDescription);
        }

        [Fact]
        public void AddSkillFromPossibleSkills()
        {
            IActor actor = new Standard();
            // Pairs are joined as "Key,Value" text, the way a list entry would show them, then
            // split back apart; the key is the skill name and the value names the characteristic
            // it follows.
            string selection = Standard.AdvancedSkills.Select(p => p.Key + "," + p.Value).First(p => p.StartsWith("Ranged,"));

            actor.AddSkill(selection.Split(',')[0], selection.Split(',')[1]);

            AdvancedSkills added = actor.Advances.Last();
            Assert.Equal("Ranged", added.Name);
            actor.Characteristics.First(c => c.Name == "BS").Original = new Number(42);
            // The added Ranged skill follows BS, so setting BS to 42 gives it 42.
            Assert.Equal(42, added.Value.Value);
        }

        [Fact]
        public void MeleeOpposedTest()
        {
            // Attacker SL 3 against defender SL −1 gives the net 4; the winner's advantage goes
            // from 1 to 2 and the loser's drops to 0.
            Melee test = new Melee(45, 23, 40, 55, 1, 0);

            Assert.Equal(3, test.AttackSuccessLevel);
            Assert.Equal(-1, test.DefenceSuccessLevel);
            Assert.True(test.AttackDefeatsDefence);
            Assert.Equal(4, test.TestSuccessLevels);
            Assert.Equal(CriticalType.None, test.AttackerCrits);
            Assert.Equal(2, test.NewAttackerAdvantage);
            Assert.Equal(0, test.NewDefenderAdvantage);
        }

        [Fact]
        public void RangedModifiersListAndTotal()
        {
            var shown = new List<string>();
            var all = new List<DifficultyTable>();
            // Categories are static and shared, so the finally block must restore them even when
            // an assert or lookup throws.
            try
            {
                Categories.Range.Selected = "Long";
                Categories.Aiming.Selected = "One Turn";
                Categories.Cover.Selected = "Medium";
                foreach (var cat in Categories.RangedCats)
                {
                    DifficultyTable dif = cat.Options[cat.Selected];
                    all.Add(dif);
                    // Only choices that differ from Challenging are listed, matching how the
                    // window hides categories left at their neutral level.
                    if (!dif.Equals(DifficultyTable.Challenging))
                    {
                        shown.Add(cat.Name + ":" + cat.Selected + " = " + TestDifficulty.TestDifficultyToModifier(dif));
                    }
                }
            }
            finally
            {
                // Resetting to each category's Default keeps these selections from leaking into
                // later tests.
                Categories.RangedCats.ForEach(c => c.Selected = c.Default);
            }

            Assert.Equal(new[] { "Range:Long = -20", "Aiming:One Turn = 20", "Cover:Medium = -40" }, shown);
            // The total over every category, neutral ones included, is −20 + 20 − 40 = −40.
            Assert.Equal(-40, ModifierTables.CalulateModifiers(all));
        }

        [Theory]
        [InlineData(2, "Point Blank")]
        [InlineData(12, "Short")]
        [InlineData(24, "Medium")]
        [InlineData(48, "Long")]
        [InlineData(72, "Extreame")]
        [InlineData(73, "Out Of Range")]
        public void DistanceGivesRangeBand(int distance, string band)
        {
            // With a weapon range of 24, the distances are multiples of it: 12 is half, 48 is
            // twice, 72 is three times, and 73 is just past that.
            Assert.Equal(band, RangeAndDistance.DistanceToRange(distance, 24));
        }

        [Fact]
        public void ShootAgainstChosenModifiers()
        {
            var modifiers = new List<DifficultyTable> { Categories.Range.Options["Point Blank"], Categories.Cover.Options["Soft"] };

            // Point Blank and Soft together give +20, so skill 40 becomes a target of 60; roll 57
            // passes with one success level, tens 6 minus tens 5.
            RangeTest test = new RangeTest(40, 57, modifiers);

            Assert.Equal(20, test.TestDifficultyLevel);
            Assert.True(test.Success);
            Assert.Equal(1, test.SuccessLevels);
            Assert.Equal(CriticalType.None, test.AttackerCrit);
            // A roll exactly equal to the 60 target still counts as a success.
            Assert.True(new RangeTest(40, 60, modifiers).Success);
        }
    }
}
