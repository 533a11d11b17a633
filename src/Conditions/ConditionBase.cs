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
        /// These do nothing here. GoLast hides them with new, so calls made through the base or
        /// interface type reach these empty versions.
        /// </summary>
        public void EndGo()
        {
        }

        public void StartGo()
        {
        }
    }
}
