/*
 * Removes, at turn end, every GoLast condition whose go has started.
 */
using System.Collections.Generic;
using System.Linq;

namespace WFRPGHelper.Conditions
{
    static class RemoveConditions
    {
        /// <summary>
        /// Matches exact type GoLast only, not subclasses; ToList copies the matches first, so
        /// removing from conditions during the loop is allowed.
        /// </summary>
        public static void EndTurn(int turn, List<ICondition> conditions)
        {
            // Go conditions
            foreach (GoLast goLast in conditions.Where(c => c.GetType().Equals(typeof(GoLast))).ToList())
            {
                if (goLast.GoHasStarted)
                {
                    conditions.Remove(goLast);
                }
            }
        }
    }
}
