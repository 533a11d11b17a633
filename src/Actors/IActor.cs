/*
 * Contract for a character that raises property-change events, exposes its conditions, stats,
 * characteristic and skill subsets, and adds skills by base name.
 */
using System.Collections.Generic;
using WFRPGHelper.Conditions;
using WFRPGHelper.Stats;
using System.ComponentModel;

namespace WFRPGHelper.Actors
{
    public interface IActor : INotifyPropertyChanged
    {
        List<ICondition> Conditions { get; }
        List<IStat> Stats { get; }
        List<Characteristic> Characteristics { get; }
        List<AdvancedSkills> Advances { get; }

        void AddSkill(string name, string basic);
    }
}
