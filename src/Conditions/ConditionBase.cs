using System.Collections.Generic;
using WFRPGHelper.Stats;

namespace WFRPGHelper.Conditions
{
    class ConditionBase : ICondition
    {
        protected List<Modifier> modifiers;
        protected string discription;

        public ConditionBase(string description)
        {
            this.discription = description;
            this.modifiers = new List<Modifier>();
        }

        public List<Modifier> Modifiers { get => this.modifiers; }

        public string Description { get => this.discription; }

        /// <summary>
        /// These do nothing here. GoLast overrides them, so calls made through the base or
        /// interface type reach its versions.
        /// </summary>
        public virtual void EndGo()
        {
        }

        public virtual void StartGo()
        {
        }
    }
}
