/*
 * Holds one named stat of an actor as a base value, an advance, and a live sum of condition
 * modifiers; the public setters notify WPF bindings of both the changed part and the total Value.
 */
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.AccessControl;
using WFRPGHelper.Actors;
using WFRPGHelper.Conditions;

namespace WFRPGHelper.Stats
{
    public class Characteristic : IStat, INotifyPropertyChanged
    {
        private Number original;
        private Number advanced;
        private string name;
        private IActor actor;

        public event PropertyChangedEventHandler PropertyChanged;

        public Characteristic(string name, IActor actor)
        {
            this.name = name;
            this.original = new Number(0);
            this.advanced = new Number(0);
            this.actor = actor;
        }

        public Characteristic(string name, IActor actor, Number original)
        {
            this.name = name;
            this.original = original;
            this.advanced = new Number(0);
            this.actor = actor;
        }

        public Characteristic(string name, IActor actor, Number original, Number advanced)
        {
            this.name = name;
            this.original = original;
            this.advanced = advanced;
            this.actor = actor;
        }

        public IActor Actor { get => actor; }

        /// <summary>
        /// Recomputed on every read; e.g. original 30, advanced 5 and one Initiative modifier of
        /// -100 from GoLast give -65 for a stat named Initiative.
        /// </summary>
        public Number Value { get => new Number(this.Original.Value + Advanced.Value + Modification); }

        public Number Original
        {
            get => this.original;

            set
            {
                this.original = value;
                // Value depends on Original, so its change is raised too, letting bound totals
                // refresh.
                OnPropertyChanged(nameof(Original));
                OnPropertyChanged(nameof(Value));
            }
        }

        public Number Advanced
        {
            get => this.advanced;

            set
            {
                this.advanced = value;
                OnPropertyChanged(nameof(Advanced));
                OnPropertyChanged(nameof(Value));
            }
        }

        public int Modification
        {
            // Sums Value of every modifier, across all of the actor's conditions, whose StatName
            // equals this Name by case-sensitive comparison; no match gives 0.
            get => actor.Conditions.SelectMany(c => c.Modifiers).Where(m => m.StatName == Name).Select(m => m.Value).Sum();
        }

        public string Name { get => name; }

        /// <summary>
        /// Sets the field directly; unlike the Advanced setter it raises no PropertyChanged, and
        /// neither do SetOriginal and UpdateAdvance.
        /// </summary>
        public void SetAdvance(Number advance)
        {
            this.advanced = advance;
        }

        public void SetOriginal(Number original)
        {
            this.original = original;
        }

        public void UpdateAdvance(int update)
        {
            // Adds update to the current advance, e.g. 5 plus 10 gives a new Number of 15.
            this.advanced = new Number(this.advanced.Value + update);
        }

        protected void OnPropertyChangedOther(string name = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
        /// <summary>
        /// CallerMemberName fills name only when the caller omits it; the property setters here
        /// pass names explicitly.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string name = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
