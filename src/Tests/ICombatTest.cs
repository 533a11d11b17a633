/*
 * Extends a test result with separate critical outcomes for attacker and defender.
 */
namespace WFRPGHelper.Tests
{
    internal interface ICombatTest : ITest
    {
        CriticalType AttackerCrit { get; }
        CriticalType DefenderCrit { get; }
    }
}
