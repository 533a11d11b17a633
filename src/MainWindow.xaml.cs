/*
 * Builds the main window's data and handlers for melee tests, ranged tests and skill management.
 * The constructor fills observable collections from one actor and then makes the window its own
 * binding source. The melee and ranged buttons read text boxes, clamp their values with
 * RollConverter and AdvantageConverter, build a Melee or RangeTest, and write a formatted report.
 * Range difficulty choices are gathered into allRangeMod whenever a category combo box changes,
 * and the ranged test later reads that list. Adding a skill changes the actor and appends the new
 * entry to the matching collections by hand.
 */
namespace WFRPGHelper
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Documents;
    using System.Windows.Input;
    using WFRPGHelper.Actors;
    using WFRPGHelper.Stats;
    using WFRPGHelper.Tests;
    using WFRPGHelper.Tests.DifficultyModifiers;
    using WFRPGHelper.Weps.RangedWeps;

    /// <summary>
    /// Interaction logic for MainWindow.xaml.
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Supplies the characteristics and skills shown in the window; Button_AddSkill changes it
        /// and expects the new skill to be the last item of Advances.
        /// </summary>
        private IActor actor;
        /// <summary>
        /// Rebuilt on every category selection change and passed as is to RangeTest, so it stays
        /// empty until a range category combo box first changes.
        /// </summary>
        private List<DifficultyTable> allRangeMod = new List<DifficultyTable>();

        /// <summary>
        /// Initializes a new instance of the <see cref="MainWindow"/> class.
        /// </summary>
        public MainWindow()
        {
            this.InitializeComponent();

            this.RangeCatergories = Categories.RangedCats;
            this.RangeModifiers = new ObservableCollection<string>();

            this.actor = new Standard(); // Should Not be used really, just done to ensure the prop isnt null for the dev
            this.ActorCharacteristics = new ObservableCollection<Characteristic>(this.actor.Characteristics);
            this.ActorSkills = new ObservableCollection<AdvancedSkills>(this.actor.Advances);
            // Melee and ranged lists are picked by a case-sensitive substring of the skill name;
            // Button_AddSkill uses the same two tests so newly added skills land in the same
            // lists.
            this.MeleeSkills = new ObservableCollection<AdvancedSkills>(this.actor.Advances.Where(s => s.Name.Contains("Melee")));
            this.RangedSkills = new ObservableCollection<AdvancedSkills>(this.actor.Advances.Where(s => s.Name.Contains("Ranged")));
            // Each entry is "key,value"; Button_AddSkill splits on the comma and passes the two
            // halves to AddSkill, so entries must keep this shape.
            this.PossibleSkills = new ObservableCollection<string>(Actors.Standard.AdvancedSkills.Select(p => p.Key + "," + p.Value));

            // The window is its own binding source, so the collection properties above must exist
            // before the bindings read them.
            this.DataContext = this;
        }

        public ObservableCollection<Characteristic> ActorCharacteristics { get; set; }

        public ObservableCollection<AdvancedSkills> ActorSkills { get; set; }

        public ObservableCollection<AdvancedSkills> MeleeSkills { get; set; }

        public ObservableCollection<AdvancedSkills> RangedSkills { get; set; }

        public ObservableCollection<string> PossibleSkills { get; set; }

        /// <summary>
        /// Calcualtes the result of a test and build the text from it.
        /// </summary>
        /// <param name="op">
        /// The test.
        /// </param>
        /// <returns>
        /// The result string.
        /// </returns>
        private static string CalculateTestString(Melee op)
        {
            string test;
            // Builds the report one line at a time: time, both success levels, the outcome, the
            // margin, any critical for each side, then the new advantage for both.
            test = "Test at :" + DateTime.Now.ToString() + "\n";
            test += "The attacker SL = " + op.AttackSuccessLevel.ToString() + " \n";
            test += "The defender SL = " + op.DefenceSuccessLevel.ToString() + " \n";
            if (op.AttackDefeatsDefence)
            {
                test += "The test is succesfull" + "\n";
            }
            else
            {
                test += "The test fails" + "\n";
            }

            test += "by" + op.TestSuccessLevels.ToString() + "\n";

            // CriticalType.None and unlisted values add nothing, so a critical line appears only
            // when a critical was rolled.
            switch (op.AttackerCrits)
            {
                case CriticalType.DecimalCritcalFail:
                    test += "The attacker rolled a decimal, in rare cases this is a critical fail" + "\n";
                    break;
                case CriticalType.DecimalCriticalSuccess:
                    test += "The attacker rolled a decimal, in rare cases this is a critical success" + "\n";
                    break;
                case CriticalType.EvenCritcalSuccess:
                    test += "The attacker rolled a even critical, in most cases this is a critical success" + "\n";
                    break;
                case CriticalType.EvenCriticalFail:
                    test += "The attacker rolled a even critical, in most cases this is a critical fail" + "\n";
                    break;
                case CriticalType.OddCriticalFail:
                    test += "The attacker rolled a odd critical, in most cases this is a critical fail" + "\n";
                    break;
                case CriticalType.OddCritcalSuccess:
                    test += "The attacker rolled a odd critical, in most cases this is a critical success" + "\n";
                    break;
                case CriticalType.None:
                    break;
                default:
                    break;
            }

            switch (op.DefenderCrits)
            {
                case CriticalType.DecimalCritcalFail:
                    test += "The defender rolled a decimal, in rare cases this is a critical fail" + "\n";
                    break;
                case CriticalType.DecimalCriticalSuccess:
                    test += "The defender rolled a decimal, in rare cases this is a critical success" + "\n";
                    break;
                case CriticalType.EvenCritcalSuccess:
                    test += "The defender rolled a even critical, in most cases this is a critical success" + "\n";
                    break;
                case CriticalType.EvenCriticalFail:
                    test += "The defender rolled a even critical, in most cases this is a critical fail" + "\n";
                    break;
                case CriticalType.OddCriticalFail:
                    test += "The defender rolled a odd critical, in most cases this is a critical fail" + "\n";
                    break;
                case CriticalType.OddCritcalSuccess:
                    test += "The defender rolled a odd critical, in most cases this is a critical success" + "\n";
                    break;
                case CriticalType.None:
                    break;
                default:
                    break;
            }

            // The last line has no trailing newline.
            test += "The attackers new Advantage = " + op.NewAttackerAdvantage.ToString() + " and the defenders is " + op.NewDefenderAdvantage.ToString();
            return test;
        }

        /// <summary>
        /// Calcualtes the result of a test and build the text from it.
        /// </summary>
        /// <param name="op">
        /// The test.
        /// </param>
        /// <returns>
        /// The result string.
        /// </returns>
        private static string CalculateRangeString(RangeTest op)
        {
            // Same layout as the melee report, but with only the shooter's side and no advantage
            // line.
            string test;
            test = "Test at :" + DateTime.Now.ToString() + "\n";
            test += "The shooter SL = " + op.SuccessLevels.ToString() + " \n";
            if (op.Success)
            {
                test += "The shot hits" + "\n";
            }
            else
            {
                test += "The shot misses" + "\n";
            }

            test += "by" + op.SuccessLevels.ToString() + "\n";

            switch (op.AttackerCrit)
            {
                case CriticalType.DecimalCritcalFail:
                    test += "The shooter rolled a decimal, in rare cases this is a critical fail" + "\n";
                    break;
                case CriticalType.DecimalCriticalSuccess:
                    test += "The shooter rolled a decimal, in rare cases this is a critical success" + "\n";
                    break;
                case CriticalType.EvenCritcalSuccess:
                    test += "The shooter rolled a even critical, in most cases this is a critical success" + "\n";
                    break;
                case CriticalType.EvenCriticalFail:
                    test += "The shooter rolled a even critical, in most cases this is a critical fail" + "\n";
                    break;
                case CriticalType.OddCriticalFail:
                    test += "The shooter rolled a odd critical, in most cases this is a critical fail" + "\n";
                    break;
                case CriticalType.OddCritcalSuccess:
                    test += "The shooter rolled a odd critical, in most cases this is a critical success" + "\n";
                    break;
                case CriticalType.None:
                    break;
                default:
                    break;
            }

            return test;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Skill and roll boxes are clamped to 1 to 100 and advantage to zero or more, so Melee
            // never gets blank or negative input.
            int adS = this.RollConverter(this.CurrentSkillMelee.Text);
            int aR = this.RollConverter(this.AttackerRoll.Text);
            int aA = this.AdvantageConverter(this.AttackerAdvantage.Text);
            int dS = this.RollConverter(this.DefenderSkill.Text);
            int dR = this.RollConverter(this.DefenderRoll.Text);
            int dA = this.AdvantageConverter(this.DefenderAdvantage.Text);

            // Melee takes both skills and rolls before the two advantages, which is not the order
            // the values are read above.
            Melee test = new Melee(adS, aR, dS, dR, aA, dA);

            this.Results.Text = CalculateTestString(test);
        }

        /// <summary>
        /// Returns 99 for text that is not a number, then maps anything outside 1 to 100 to 100.
        /// For example "abc" and "" give 99, while "0", "-5" and "150" give 100. Only
        /// FormatException is caught.
        /// </summary>
        private int RollConverter(string roll)
        {
            int val = 99;
            try
            {
                val = Convert.ToInt32(roll);
            }
            catch (FormatException)
            {
                // Ignore as its fine for it to be 99;
            }

            // Zero and negative values both become 100, the same as Number, which turns a combined
            // d100 result of 0 into 100.
            if ((val <= 0) || (val > 100))
            {
                val = 100;
            }

            return val;
        }

        /// <summary>
        /// Returns 0 for text that is not a number and for negatives, with no upper limit: "x"
        /// gives 0, "-3" gives 0 and "7" gives 7.
        /// </summary>
        private int AdvantageConverter(string roll)
        {
            int val = 0;
            try
            {
                val = Convert.ToInt32(roll);
            }
            catch (FormatException)
            {
                // Ignore as its fine for it to be 0;
            }

            if (val < 0)
            {
                val = 0;
            }

            return val;
        }

        /// <summary>
        /// Set from Categories.RangedCats in the constructor and walked in full on every combo box
        /// change.
        /// </summary>
        public List<Catergory> RangeCatergories { get; set; }

        public ObservableCollection<string> RangeModifiers { get; set; }

        /// <summary>
        /// Rebuilds the display list and allRangeMod from every category, not only the one that
        /// changed, so both always match the current selection in each category.
        /// </summary>
        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.RangeModifiers.Clear();
            this.allRangeMod = new List<DifficultyTable>();
            foreach (var cat in this.RangeCatergories)
            {
                DifficultyTable dif = cat.Options[cat.Selected];
                this.allRangeMod.Add(dif);
                // Challenging entries are left out of the displayed list but are still in
                // allRangeMod, so they still count toward the total below.
                if (!dif.Equals(DifficultyTable.Challenging))
                {
                    this.RangeModifiers.Add(cat.Name + ":" + cat.Selected + " = " + TestDifficulty.TestDifficultyToModifier(dif));
                }
            }

            // The total is worked out from every selected table, including the ones not shown.
            this.TotalRangeMod.Text = ModifierTables.CalulateModifiers(this.allRangeMod).ToString();
        }

        private void TargetRange_TextChanged(object sender, TextChangedEventArgs e)
        {
            this.CaluclateRange();
        }

        private void WeopenRange_TextChanged(object sender, TextChangedEventArgs e)
        {
            this.CaluclateRange();
        }

        /// <summary>
        /// Both text boxes call this method. The null checks are needed because TextChanged can
        /// fire while the XAML is still loading, before every named element is assigned.
        /// </summary>
        private void CaluclateRange()
        {
            try
            {
                if ((this.TextModifier != null) && (this.TargetRange != null) && (this.WeopenRange != null))
                {
                    // Example: target 30, weapon 50. 50/10 = 5 and 50/2 = 25 are both below 30,
                    // but 50 >= 30, so the result is "Medium". Integer division rounds the bands
                    // down.
                    this.TextModifier.Text = RangeAndDistance.DistanceToRange(Convert.ToInt32(this.TargetRange.Text), Convert.ToInt32(this.WeopenRange.Text));
                }
            }
            catch (FormatException)
            {
                // Empty or non-numeric text in either box shows this message instead of a range
                // band.
                this.TextModifier.Text = "Not a valid number";
            }
        }

        private void Button_ClickRange(object sender, RoutedEventArgs e)
        {
            // ShooterSkill's text comes from the binding set in RangedSkill_SelectionChanged.
            // Number.ToString pads to two digits, for example "05", which still converts to 5;
            // with no skill selected it is parsed like any other text.
            int skill = this.RollConverter(this.ShooterSkill.Text);
            int roll = this.RollConverter(this.ShooterRoll.Text);

            // Uses the difficulty list from the last category change, not anything typed into the
            // distance boxes.
            RangeTest test = new RangeTest(skill, roll, this.allRangeMod);

            this.RangeResults.Text = CalculateRangeString(test);
        }

        private void Button_AddSkill(object sender, RoutedEventArgs e)
        {
            // Does nothing when no skill is selected or the selection is not a non-empty string.
            if (this.PossibleSkillsList.SelectedValue != null && !string.IsNullOrEmpty(this.PossibleSkillsList.SelectedValue as string))
            {
                string selection = this.PossibleSkillsList.SelectedValue as string;
                this.actor.AddSkill(selection.Split(',')[0], selection.Split(',')[1]);
                // The same last element is added to the full list and, by name, to the melee
                // and/or ranged list, so the window's lists stay in step with actor.Advances
                // without being rebuilt.
                this.ActorSkills.Add(this.actor.Advances.Last());
                if (this.actor.Advances.Last().Name.Contains("Melee"))
                {
                    this.MeleeSkills.Add(this.actor.Advances.Last());
                }

                if (this.actor.Advances.Last().Name.Contains("Ranged"))
                {
                    this.RangedSkills.Add(this.actor.Advances.Last());
                }
            }
        }

        /// <summary>
        /// Binds the text block to the selected skill's Value. AdvancedSkills raises
        /// PropertyChanged for Value when its characteristic or advance changes, so the shown
        /// number updates without a new selection. Button_Click then reads this text back.
        /// </summary>
        private void AttackerSkill_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Binding binding = new Binding("Value");
            binding.Source = this.AttackerSkill.SelectedItem;
            BindingOperations.SetBinding(this.CurrentSkillMelee, TextBlock.TextProperty, binding);
        }

        private void RangedSkill_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Same pattern as the melee selection, feeding ShooterSkill, which Button_ClickRange
            // reads.
            Binding binding = new Binding("Value");
            binding.Source = this.ShooterSkillSelection.SelectedItem;
            BindingOperations.SetBinding(this.ShooterSkill, TextBlock.TextProperty, binding);
        }

        private void Skill_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Same binding pattern, for the general skill display, which no button here reads.
            Binding binding = new Binding("Value");
            binding.Source = this.SkillSelection.SelectedItem;
            BindingOperations.SetBinding(this.Skill, TextBlock.TextProperty, binding);
        }

        private void SpecialisationChanged(object sender, TextChangedEventArgs e)
        {
        }
    }
}
