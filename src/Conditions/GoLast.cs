/*
 * Gives a condition a -100 Initiative modifier once StartGo runs, and clears it on EndGo, which
 * does nothing before a start; GoHasStarted stays true afterwards.
 */
using WFRPGHelper.Stats;

namespace WFRPGHelper.Conditions
{
    class GoLast : ConditionBase
    {

        public GoLast(string description) :base(description)
        {
            GoHasStarted = false;
        }

        public bool GoHasStarted { get; private set; }

        public override void EndGo()
        {
            if (GoHasStarted)
            {
                this.Modifiers.Clear();
            }
        }

        public override void StartGo()
        {
            GoHasStarted = true;
            this.Modifiers.Add(new Modifier("Go last", "Initiative", -100));
        }
    }
}
