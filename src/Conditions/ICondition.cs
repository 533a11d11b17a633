/*
 * Contract for a condition carrying stat modifiers, a description, and StartGo and EndGo hooks.
 */
using System.Collections.Generic;
using WFRPGHelper.Stats;

namespace WFRPGHelper.Conditions
{
    public interface ICondition
    {
        List<Modifier> Modifiers { get; }

        string Description { get; }

        void StartGo();

        void EndGo();
    }
}
