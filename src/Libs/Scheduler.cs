/*
 * Deletes rows older than one day from the videos table in data.db once a minute, on whole-minute
 * boundaries. SchedulePerMinuteReset arms a static timer whose first tick lands at the next whole
 * minute; that tick switches the interval to 60 seconds, and every tick runs ResetTask.
 */
using System;
using System.Collections.Generic;
using System.Timers;

namespace Render.Libs
{
    internal static class Scheduler
    {
        private static System.Timers.Timer timer;

        // Hàm bắt đầu lịch trình reset tự động vào mỗi phút
        public static void SchedulePerMinuteReset()
        {
            DateTime now = DateTime.Now;
            DateTime nextMinute = now.AddMinutes(1);
            // Seconds and milliseconds are dropped, so at 10:15:42.300 the first run is at
            // 10:16:00, after 17,700 ms.
            DateTime timeToRun = new DateTime(nextMinute.Year, nextMinute.Month, nextMinute.Day, nextMinute.Hour, nextMinute.Minute, 0);

            double interval = (timeToRun - now).TotalMilliseconds;

            timer = new System.Timers.Timer(interval)
            {
                AutoReset = true
            };
            timer.Elapsed += Timer_Elapsed;
            timer.Start();
        }

        // Hàm xử lý khi Timer hết thời gian
        private static void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Only the first tick uses the shorter interval, and every later tick is 60 s apart.
            if (timer.Interval != 60000)
            {
                timer.Interval = 60000; // Đặt khoảng thời gian reset là mỗi phút (60,000 ms)
            }
            ResetTask();
        }

        // Hàm thực thi reset mỗi phút
        private static void ResetTask()
        {
            // Lấy thời gian hiện tại
            SqliteHelper sqliteHelper = new SqliteHelper("data.db");
            // time_insert is compared in Unix seconds. Any failure is ignored and the next tick
            // tries again.
            long currentTime = DateTimeOffset.Now.ToUnixTimeSeconds();

            // Tính thời gian 1 ngày trước (86400 giây)
            long oneDayBefore = currentTime - 86400;

            try
            {
                // Xóa các bản ghi có time_insert cũ hơn 1 ngày
                string whereClause = "time_insert < @time_insert";
                var parameters = new Dictionary<string, object>
                {
                    { "time_insert", oneDayBefore }
                };

                sqliteHelper.Delete("videos", whereClause, parameters);
            }
            catch (Exception ex)
            {
            }
        }
    }

}
