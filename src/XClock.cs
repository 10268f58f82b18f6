/*
 * Formats the current local time as clock text; the defaults are 24-hour time with seconds.
 */
using System;

namespace zClock;

internal class XClock
{
    private bool mIs12HourEnabled;

    private bool mIsSecondEnabled = true;

    public string GetClockTxt()
    {
        // At 15:07:09, for example, 12-hour mode with seconds gives "03:07:09", with no AM/PM
        // marker added.
        string text = (mIs12HourEnabled ? "hh:mm" : "HH:mm");
        text += ((!mIsSecondEnabled) ? "" : ":ss");
        return System.DateTime.Now.ToString(text);
    }

    internal void Set12HoursEnable(bool enable)
    {
        mIs12HourEnabled = enable;
    }

    internal void SetSecondEnable(bool enable)
    {
        mIsSecondEnabled = enable;
    }
}
