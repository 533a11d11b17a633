/*
 * Enumerates critical outcomes of a test: none, or even, odd or decimal failures and successes.
 */
namespace WFRPGHelper.Tests
{
    public enum CriticalType
    {
        None,
        EvenCriticalFail,
        OddCriticalFail,
        DecimalCritcalFail,
        EvenCritcalSuccess,
        OddCritcalSuccess,
        DecimalCriticalSuccess
    }
}
