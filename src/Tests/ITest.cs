/*
 * Internal contract for a test result: success, success levels and critical outcome.
 */
namespace WFRPGHelper.Tests
{
    internal interface ITest
    {
        bool Success { get; }
        int SuccessLevels { get; }
        CriticalType Crits { get; }
    }
}
