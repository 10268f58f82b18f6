/*
 * Builds a download and upload speed label from the interface byte counters, with static fields
 * holding the totals from the previous call. The first call only records a baseline and returns
 * zero speeds; each later call reports the difference since the previous call.
 */
using System.Net.NetworkInformation;

namespace zClock;

internal class XNetSpeed
{
    private static long prevRecvCount = 0L;

    private static long prevSendCount = 0L;

    /// <summary>
    /// Captured once at class initialization, so adapters added later are not counted.
    /// </summary>
    private static NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();

    public static string getNetSpeed()
    {
        long recvCount = 0L;
        long sendCount = 0L;
        if (nics == null || nics.Length < 1)
        {
            return "error net.";
        }

        foreach (NetworkInterface networkInterface in nics)
        {
            IPv4InterfaceStatistics iPv4Statistics = networkInterface.GetIPv4Statistics();
            recvCount += iPv4Statistics.BytesReceived;
            sendCount += iPv4Statistics.BytesSent;
        }

        // A zero total counts as no baseline yet, so the counters are recorded and zero is shown.
        if (prevRecvCount == 0L || prevSendCount == 0L)
        {
            prevRecvCount = recvCount;
            prevSendCount = sendCount;
            return "↓0K/s ↑0K/s";
        }

        // The byte difference since the last call is divided by 1024, e.g. 3,145,728 new bytes
        // give 3072, shown as ↓3.0M/s, and 512,000 give 500, shown as ↓500K/s.
        float recvSpeed = (recvCount - prevRecvCount) / 1024f;
        float sendSpeed = (sendCount - prevSendCount) / 1024f;
        string recvText = ((recvSpeed >= 1024f) ? string.Format("↓{0:F1}M/s", recvSpeed / 1024f) : string.Format("↓{0:F0}K/s", recvSpeed));
        string sendText = ((sendSpeed >= 1024f) ? string.Format(" ↑{0:F1}M/s", sendSpeed / 1024f) : string.Format(" ↑{0:F0}K/s", sendSpeed));
        prevRecvCount = recvCount;
        prevSendCount = sendCount;
        return recvText + sendText;
    }
}
