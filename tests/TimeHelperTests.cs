/*
 * Tests TimeHelper: formatting a time, naming screenshot files from the local clock, and a tick
 * count that follows real time.
 */
using System;
using System.Globalization;
using System.Threading;
using Xunit;

public class TimeHelperTests
{
    [Fact]
    public void SecondsAreFormattedAsHoursMinutesSecondsAndHundredths()
    {
        // 125.678 is 2 minutes and 5 seconds, and .678 shows as 68 hundredths, so the fraction is
        // rounded, not cut off.
        Assert.Equal("00:02:05.68", TimeHelper.FormatTime(125.678f));
        Assert.Equal("01:01:01.00", TimeHelper.FormatTime(3661f));
        // Negative seconds clamp to zero.
        Assert.Equal("00:00:00.00", TimeHelper.FormatTime(-5f));
    }

    [Fact]
    public void ScreenShotNameIsTheClocksDateAnd24HourTime()
    {
        // One second is taken off because the name keeps only whole seconds.
        DateTime before = DateTime.Now.AddSeconds(-1);
        string name = TimeHelper.GetScreenShotFileName();
        DateTime after = DateTime.Now;

        Assert.EndsWith(".png", name);
        DateTime taken = DateTime.ParseExact(name.Replace(".png", string.Empty), "yyyy_MM_dd_HH_mm_ss", CultureInfo.InvariantCulture);
        Assert.InRange(taken, before, after);
    }

    [Fact]
    public void TickCountAdvancesWithTheClock()
    {
        int start = TimeHelper.GetCurTicks();
        Thread.Sleep(100);
        // A 100 ms sleep must advance the count by 90 to 10000, so ticks are treated as about
        // milliseconds.
        Assert.InRange(TimeHelper.GetCurTicks() - start, 90, 10000);
    }
}
