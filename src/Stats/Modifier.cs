/*
 * A named, signed adjustment to the stat whose name matches StatName; Characteristic.Modification
 * sums the Values of matching modifiers.
 */
namespace WFRPGHelper.Stats
{
    public class Modifier
    {
        public Modifier(string name, string statName, int value) 
        {
            Name = name;
            StatName = statName;
            Value = value;
        }

        public string Name { get; set; }
        public string StatName { get; set; }
        public int Value { get; set; }
    }
}
