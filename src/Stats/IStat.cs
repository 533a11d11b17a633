/*
 * Contract for a named stat that raises change events, with a read-only Value beside settable
 * Original and Advanced numbers.
 */
using System.ComponentModel;

namespace WFRPGHelper.Stats
{
    public interface IStat : INotifyPropertyChanged
    {
        string Name { get; }

        Number Value { get; }
        Number Original { get; set; }
        Number Advanced { get; set; }

        void UpdateAdvance(int value);
    }
}
