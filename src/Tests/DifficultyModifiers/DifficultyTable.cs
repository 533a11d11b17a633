/*
 * Lists difficulty grades ordered from easiest to hardest; with no explicit values, members number
 * from zero, so VeryVeryVeryVeryEasy is 0, Average 7 and VeryVeryVeryVeryHard 18.
 */
namespace WFRPGHelper.Tests.DifficultyModifiers
{
    public enum DifficultyTable
    {
        VeryVeryVeryVeryEasy,
        VeryVeryVeryEasy,
        VeryVeryEasy,
        VeryEasy,
        ReallyEasy,
        Easy,
        QuiteEasy,
        Average,
        QuiteChallenging,
        Challenging,
        QuiteDifficult,
        Difficult,
        QuiteHard,
        Hard,
        ReallyHard,
        VeryHard,
        VeryVeryHard,
        VeryVeryVeryHard,
        VeryVeryVeryVeryHard
    }
}
