/*
 * Formats seconds as a clock string, builds a timestamped screenshot file name and reads the
 * system tick count.
 */
using System;

public class TimeHelper
{
    /// <summary>
    /// 将以秒为单位的时间转换为00:00:00.00的格式(时:分:秒:毫秒)格式
    /// </summary>
    /// <param name="value">需要转换的秒数如输入120秒则输出为00:02:00.00</param>
    /// <returns>00:00:00.00的格式(时:分:秒:毫秒)格式</returns>
    public static string FormatTime(float value)
    {
        if (value < 0)
        {
            value = 0;
        }
        // Example: 3725.5 gives 372550 centiseconds, so 1 hour, 2 minutes, 5 seconds and 50
        // centiseconds, shown as "01:02:05.50"; hours are not capped at 24.
        int centiseconds = Convert.ToInt32(value * 100);
        int centisecond = centiseconds % 100;
        int seconds = centiseconds / 100;
        int hour = seconds / 3600;
        int minute = (seconds % 3600) / 60;
        int second = (seconds % 3600) % 60;
        return string.Format("{0:D2}:{1:D2}:{2:D2}.{3:D2}", hour, minute, second, centisecond);
    }

	public static string GetScreenShotFileName()
	{
		// Uses local time to the second, so two calls within the same second give the same name.
		return string.Format("{0}.png", DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss"));
	}

    public static int GetCurTicks()
    {
        // Milliseconds since system start as a signed int, which wraps to negative after about
        // 24.9 days of uptime.
        return System.Environment.TickCount;
    }
}
