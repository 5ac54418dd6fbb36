/*
 * Carries an app mode, which may be absent, plus a channel id and a channel status.
 */
namespace IxtaVel.Common
{
    public class AppInfoResponse
    {
        public int? AppMode { get; set; }

        public string AppChannelId { get; set; }

        public string AppChannelStatus { get; set; }
    }
}
