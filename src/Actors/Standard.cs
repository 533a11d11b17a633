/*
 * Builds a default actor that keeps one stats list holding ten characteristics followed by skills
 * bound to them. The typed views are filtered from that list on each read. The constructor fills
 * the list through StandardStats, which creates the characteristics first so that each skill can
 * look up its characteristic by name in the list being built. AddSkill uses the same lookup later
 * and then raises a Stats change event. A static table maps further skill names to characteristic
 * abbreviations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using WFRPGHelper.Stats;
using WFRPGHelper.Conditions;

namespace WFRPGHelper.Actors
{
    public class Standard : IActor
    {
        private List<IStat> stats;
        private List<ICondition> conditions;

        public Standard()
        {
            conditions = new List<ICondition>();
            // Conditions is assigned first; StandardStats receives this while the constructor is
            // still running and hands it to every characteristic.
            stats = StandardStats(this);
        }

        public List<ICondition> Conditions
        {
            // Returns the live list, so adding or removing conditions here changes the actor
            // directly without raising PropertyChanged.
            get { return conditions;  }
        }

        public List<IStat> Stats
        {
            get { return stats; }
        }
        public List<Characteristic> Characteristics
        {
            get
            {
                // Matches the exact runtime type, so a subclass of Characteristic would be left
                // out; ToList builds a new list on every read, so edits to it never reach stats.
                return stats.Where(s => s.GetType().Equals(typeof(Characteristic))).Select(s => s as Characteristic).ToList();
            }
        }

        public List<AdvancedSkills> Advances
        {
            get
            {
                // Uses the same exact-type filter, yielding the skills from StandardStats and
                // AddSkill in insertion order.
                return stats.Where(s => s.GetType().Equals(typeof(AdvancedSkills))).Select(s => s as AdvancedSkills).ToList();
            }
        }

        /// <summary>
        /// Maps skill names to the abbreviation of their characteristic, using the abbreviations
        /// StandardStats creates, for example Swim to S and Track to I.
        /// </summary>
        public static Dictionary<string, string> AdvancedSkills = new Dictionary<string, string>()
        {
            { "Evaluate", "Int" },
            { "Heal", "Int" },
            { "Language", "Int" },
            { "Lore", "Int" },
            { "Melee", "WS" },
            { "Entertain", "Fel" },
            { "Channelling", "WP" },
            { "Art", "Dex" },
            { "Animal Training", "Int" },
            { "Perform", "Ag" },
            { "Pick Lock", "Dex" },
            { "Play", "Dex" },
            { "Pray", "Fel" },
            { "Ranged", "BS" },
            { "Research", "Int" },
            { "Ride", "Ag" },
            { "Sail", "Ag" },
            { "Secret Signs", "Ag" },
            { "Set Trap", "Dex" },
            { "Slight of hand", "Dex" },
            { "Stealth", "Ag" },
            { "Swim", "S" },
            { "Track", "I" },
            { "Trade", "Dex" },
        };

        public static List<IStat> StandardStats(IActor actor)
        {
            var stats = new List<IStat>();

            // Characteristics must be added before any skill, since every skill below finds its
            // characteristic with First over this same list.
            stats.Add(new Characteristic("WS", actor));
            stats.Add(new Characteristic("BS", actor));
            stats.Add(new Characteristic("S", actor));
            stats.Add(new Characteristic("T", actor));
            stats.Add(new Characteristic("I", actor));
            stats.Add(new Characteristic("Ag", actor));
            stats.Add(new Characteristic("Dex", actor));
            stats.Add(new Characteristic("Int", actor));
            stats.Add(new Characteristic("WP", actor));
            stats.Add(new Characteristic("Fel", actor));

            // First throws InvalidOperationException when no stat has the name, and the as cast
            // yields null instead of throwing if the match is not a Characteristic.
            stats.Add(new AdvancedSkills("Art", stats.First(s => s.Name == "Dex") as Characteristic));
            stats.Add(new AdvancedSkills("Athletics", stats.First(s => s.Name == "Ag") as Characteristic));
            stats.Add(new AdvancedSkills("Bribery", stats.First(s => s.Name == "Fel") as Characteristic));
            stats.Add(new AdvancedSkills("Charm", stats.First(s => s.Name == "Fel") as Characteristic));
            stats.Add(new AdvancedSkills("Charm Animal", stats.First(s => s.Name == "WP") as Characteristic));
            stats.Add(new AdvancedSkills("Climb", stats.First(s => s.Name == "S") as Characteristic));
            stats.Add(new AdvancedSkills("Cool", stats.First(s => s.Name == "WP") as Characteristic));
            stats.Add(new AdvancedSkills("Consume Alchol", stats.First(s => s.Name == "T") as Characteristic));
            stats.Add(new AdvancedSkills("Dodge", stats.First(s => s.Name == "Ag") as Characteristic));
            stats.Add(new AdvancedSkills("Drive", stats.First(s => s.Name == "Ag") as Characteristic));
            stats.Add(new AdvancedSkills("Endurance", stats.First(s => s.Name == "T") as Characteristic));
            stats.Add(new AdvancedSkills("Entertain", stats.First(s => s.Name == "Fel") as Characteristic));
            stats.Add(new AdvancedSkills("Gamble", stats.First(s => s.Name == "Int") as Characteristic));
            stats.Add(new AdvancedSkills("Gossip", stats.First(s => s.Name == "Fel") as Characteristic));
            stats.Add(new AdvancedSkills("Haggle", stats.First(s => s.Name == "Fel") as Characteristic));
            stats.Add(new AdvancedSkills("Intimidate", stats.First(s => s.Name == "S") as Characteristic));
            stats.Add(new AdvancedSkills("Intution", stats.First(s => s.Name == "I") as Characteristic));
            stats.Add(new AdvancedSkills("Leadership", stats.First(s => s.Name == "Fel") as Characteristic));
            stats.Add(new AdvancedSkills("Melee (Basic)", stats.First(s => s.Name == "WS") as Characteristic));
            stats.Add(new AdvancedSkills("Melee", stats.First(s => s.Name == "WS") as Characteristic));
            stats.Add(new AdvancedSkills("Navigation", stats.First(s => s.Name == "I") as Characteristic));
            stats.Add(new AdvancedSkills("Outdoor Survival", stats.First(s => s.Name == "Int") as Characteristic));
            stats.Add(new AdvancedSkills("Perception", stats.First(s => s.Name == "I") as Characteristic));
            stats.Add(new AdvancedSkills("Ride", stats.First(s => s.Name == "Ag") as Characteristic));
            stats.Add(new AdvancedSkills("Row", stats.First(s => s.Name == "S") as Characteristic));
            stats.Add(new AdvancedSkills("Stealth", stats.First(s => s.Name == "Ag") as Characteristic));

            return stats;
        }

        public void AddSkill(string name, string basic)
        {
            // basic must name a stat already present. With Dex, First finds the Dex characteristic
            // because characteristics head the list. An unknown name throws before anything is
            // added, and a repeated skill name is appended again.
            stats.Add(new AdvancedSkills(name, stats.First(s => s.Name == basic) as Characteristic));
            // A List raises no change events, so listeners learn of the new skill only through
            // this explicit Stats notification; the CallerMemberName variant would report
            // AddSkill.
            OnPropertyChangedNamed("Stats");
        }

        #region INotify
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills name with the calling member when no argument is given.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string name = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        protected void OnPropertyChangedNamed(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
        #endregion
    }
}
