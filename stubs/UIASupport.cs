// Stand-in for UIASupport, a class of another assembly that is not to be had here. It only holds
// the replay settings that the library reads; whoever replays a recorded UI script sets them.
namespace Autodesk.UiaSupport
{
    /// <summary>
    /// Replay settings of recorded UI scripts.
    /// </summary>
    public static class UIASupport
    {
        /// <summary>
        /// True while a recorded UI script is being replayed.
        /// </summary>
        public static bool IsUIAReplayingEnabled { get; set; }

        /// <summary>
        /// Build number of the product that recorded the replayed script.
        /// </summary>
        public static string? ReplayingCaseBuildNumber { get; set; }
    }
}
