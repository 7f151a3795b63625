/*
 * Image check outcomes: zero means passed, each nonzero value names the check that failed.
 */
namespace Pegasus.Client.Core.ViewObjects
{
    public enum ImageCheckResultEnum
    {
        Passed = 0,
        EmptyColumnDetectionFailed = 1,
        BackgroundUnderExposed = 2,
        BackgroundOverExposed = 3,
        BackgroundQualityFailed = 4,
        SharpnessFailed = 5,
        NumberOfEdgesFailed = 6,
        DiagFailed = 7,
    }
}
