/*
 * Defines the difficulty categories offered for a ranged attack. Each Catergory pairs a display
 * name with a dictionary from option label to DifficultyTable, and remembers the label currently
 * selected, starting from the entry rated Challenging. RangedCats gathers the static instances
 * into one list, and a converter exposes each dictionary's labels to the view. RangeTest takes a
 * list of DifficultyTable values and sums their modifiers through ModifierTables into one test
 * difficulty.
 */
using System.Collections.Generic;
using System.Linq;

namespace WFRPGHelper.Tests.DifficultyModifiers
{
    public static class Categories
    {
        /// <summary>
        /// Each dictionary below holds exactly one entry whose value is Challenging, which the
        /// Catergory constructor needs in order to pick its default selection.
        /// </summary>
        public static Catergory TargetSize = new Catergory("Target Size", new Dictionary<string, DifficultyTable>()
        {
            {"Monstrous", DifficultyTable.VeryEasy },
            {"Enormous", DifficultyTable.Easy },
            {"Large", DifficultyTable.Average },
            {"Average", DifficultyTable.Challenging},
            {"Small", DifficultyTable.Difficult },
            {"Little", DifficultyTable.Hard },
            {"Tiny", DifficultyTable.VeryHard }, });

        /// <summary>
        /// Holds nineteen entries, the same count as the modifiers in TestDifficulty's array, from
        /// 90 down to -90.
        /// </summary>
        public static Catergory Custom = new Catergory("Custom", new Dictionary<string, DifficultyTable>()
        {
            {"Very Very Very Very Easy", DifficultyTable.VeryVeryVeryVeryEasy },
            {"Very Very Very Easy", DifficultyTable.VeryVeryVeryEasy },
            {"Very Very Easy", DifficultyTable.VeryVeryEasy },
            {"Very Easy", DifficultyTable.VeryEasy },
            {"Really Easy", DifficultyTable.ReallyEasy },
            {"Easy", DifficultyTable.Easy },
            {"Quite Easy", DifficultyTable.QuiteEasy },
            {"Average", DifficultyTable.Average},
            {"Quite Challenging", DifficultyTable.QuiteChallenging},
            {"Challenging", DifficultyTable.Challenging},
            {"Quite Difficult", DifficultyTable.QuiteDifficult },
            {"Difficult", DifficultyTable.Difficult },
            {"Quite Hard", DifficultyTable.QuiteHard },
            {"Hard", DifficultyTable.Hard },
            {"Really Hard", DifficultyTable.ReallyHard},
            {"Very Hard", DifficultyTable.VeryHard },
            {"Very Very Hard", DifficultyTable.VeryVeryHard },
            {"Very Very Very Hard", DifficultyTable.VeryVeryVeryHard },

            {"Very Very Very Very Hard", DifficultyTable.VeryVeryVeryVeryHard },
        });
        

        public static Catergory TargetNumber = new Catergory("Target Number", new Dictionary<string, DifficultyTable>()
        {
            {"Crowd", DifficultyTable.VeryEasy },
            {"Large Group", DifficultyTable.Easy },
            {"Small Group", DifficultyTable.Average },
            {"One", DifficultyTable.Challenging},
        });

        public static Catergory Range = new Catergory("Range", new Dictionary<string, DifficultyTable>()
        {
            {"Point Blank", DifficultyTable.Easy },
            {"Short", DifficultyTable.Average },
            {"Average", DifficultyTable.Challenging},
            {"Long", DifficultyTable.Difficult },
            {"Extreame", DifficultyTable.VeryHard }
        });

        public static Catergory Aiming = new Catergory("Aiming", new Dictionary<string, DifficultyTable>()
        {
            {"One Turn", DifficultyTable.Average },
            {"None", DifficultyTable.Challenging },
        });

        public static Catergory AttackerProne = new Catergory("Attacker Prone", new Dictionary<string, DifficultyTable>()
        {
            {"None", DifficultyTable.Challenging },
            {"Prone", DifficultyTable.Difficult},
        });

        public static Catergory Weather = new Catergory("Weather", new Dictionary<string, DifficultyTable>()
        {
            {"Fine", DifficultyTable.Challenging },
            {"Heavy Rain", DifficultyTable.Difficult },
            {"Blizard Monsoon Extreame", DifficultyTable.Hard },
        });

        public static Catergory ShootingOnTheMove = new Catergory("Shooting On The Move", new Dictionary<string, DifficultyTable>()
        {
            {"No", DifficultyTable.Challenging },
            {"Moving", DifficultyTable.Difficult },
        });

        public static Catergory Cover = new Catergory("Cover", new Dictionary<string, DifficultyTable>()
        {
            {"None", DifficultyTable.Challenging },
            {"Soft", DifficultyTable.Difficult },
            {"Medium", DifficultyTable.Hard},
            {"Hard", DifficultyTable.VeryHard},
        });

        /// <summary>
        /// Name is only the display text and need not match the field: here it is Pick Bodypart,
        /// and for Offhanded it is Witch Hand.
        /// </summary>
        public static Catergory PickATarget = new Catergory("Pick Bodypart", new Dictionary<string, DifficultyTable>()
        {
            {"No", DifficultyTable.Challenging },
            { "Yes", DifficultyTable.Hard},
        });

        public static Catergory ShootingLightLevels = new Catergory("Light Levels", new Dictionary<string, DifficultyTable>()
        {
            {"Light", DifficultyTable.Challenging },
            { "Dark", DifficultyTable.VeryHard},
        });

        public static Catergory Offhanded = new Catergory("Witch Hand", new Dictionary<string, DifficultyTable>()
        {
            {"GoodHand", DifficultyTable.Challenging },
            { "OffHand", DifficultyTable.Hard},
        });

        public static Catergory Visabilty = new Catergory("Visabilty", new Dictionary<string, DifficultyTable>()
        {
            {"Good", DifficultyTable.Challenging },
            { "FogOrMist", DifficultyTable.Hard},
        });

        /// <summary>
        /// Static fields initialize in textual order, so this list must stay below the categories
        /// it holds; placed above them, it would hold nulls.
        /// </summary>
        public static List<Catergory> RangedCats = new List<Catergory>()
        {
            TargetSize,
            TargetNumber,
            Range,
            Aiming,
            AttackerProne,
            Weather,
            ShootingOnTheMove,
            Cover,
            PickATarget,
            ShootingLightLevels,
            Offhanded,
            Visabilty,
            Custom,
        };
    }

    /// <summary>
    /// Keeps its option table fixed, while callers or bindings can reassign Name and Selected.
    /// </summary>
    public class Catergory
    {
        private Dictionary<string, DifficultyTable> options;

        public Catergory(string name, Dictionary<string, DifficultyTable> options)
        {
            this.Name = name;
            this.options = options;
            // Selected starts as the Challenging label, e.g. Average for TargetSize or Fine for
            // Weather.
            this.Selected = Default;
        }

        public string Name { get; set; }
        /// <summary>
        /// Returns the stored dictionary itself, so callers and the combo converter see any later
        /// changes to it.
        /// </summary>
        public Dictionary<string, DifficultyTable> Options { get =>  this.options; }
        /// <summary>
        /// Not checked against Options; any string can be assigned.
        /// </summary>
        public string Selected { get; set; }
        /// <summary>
        /// Computed on each read by finding the first Challenging entry; First throws
        /// InvalidOperationException if there is none, so a dictionary without one fails in the
        /// constructor.
        /// </summary>
        public string Default { get => this.Options.First(o => o.Value == DifficultyTable.Challenging).Key; }
    }
}
