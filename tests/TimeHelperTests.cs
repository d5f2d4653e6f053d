using System.Threading;
using Xunit;

public class TimeHelperTests
{
    [Fact]
    public void SecondsAreFormattedAsHoursMinutesSecondsAndHundredths()
    {
        Assert.Equal("00:02:05.68", TimeHelper.FormatTime(125.678f));
        Assert.Equal("01:01:01.00", TimeHelper.FormatTime(3661f));
        Assert.Equal("00:00:00.00", TimeHelper.FormatTime(-5f));
    }

    [Fact]
    public void TickCountAdvancesWithTheClock()
    {
        int start = TimeHelper.GetCurTicks();
        Thread.Sleep(100);
        Assert.InRange(TimeHelper.GetCurTicks() - start, 90, 10000);
    }
}
