/*
 * Builds a timing list for splitting a video of known length into numbered parts and writes it as
 * indented JSON. The length is first divided evenly, each share is shifted randomly by up to 60
 * seconds (at most half a share, so none goes below zero), and the shifts are rebalanced so the
 * shares still add up to the total. Each part then runs from the start of its share for at most a
 * randomly drawn cap. GenerateRandomOrSpecial supplies that cap from a "min-max" string, and
 * FormatTimeSpan turns seconds into the hh:mm:ss text stored in each entry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Numerics;
using System.Text.Json.Serialization;
using System.Text.Encodings.Web;
using System.Text.Unicode;

namespace Render.Libs
{
    /// <summary>
    /// One entry of the saved list, serialized under the names start_time, end_time and text.
    /// </summary>
    public class VideoPart
    {
        [JsonPropertyName("start_time")]
        public string StartTime { get; set; }
        [JsonPropertyName("end_time")]
        public string EndTime { get; set; }
        [JsonPropertyName("text")]
        public string Text { get; set; }
    }
    public class VideoPartGenerator
    {
        /// <summary>
        /// Turns a "lower-upper" string into a random whole number from lower up to upper minus 1,
        /// since Random.Next excludes the upper bound: "60-90" gives 60 to 89. "0", an unparsable
        /// string, a missing second number or lower greater than upper all return 99999, which acts
        /// as no cap.
        /// </summary>
        public int GenerateRandomOrSpecial(string inputString)
        {
            try
            {
                Random random = new Random();
                if (inputString == "0")
                {
                    return 99999;
                }
                else
                {
                    string[] numbers = inputString.Split('-');
                    int lower = int.Parse(numbers[0]);
                    int upper = int.Parse(numbers[1]);
                    return random.Next(lower, upper);
                }
            }
            catch
            {
                return 99999;
            }
        }
        public void GenerateAndSaveJson(double totalSeconds, string titlePrefix, int numberOfParts, string filePath, string durationPart)
        {
            // numberOfParts is the divisor below, and a non-positive total leaves no length to
            // split.
            if (totalSeconds <= 0 || numberOfParts <= 0)
            {
                throw new ArgumentException("Tổng số giây và số phần phải lớn hơn 0.");
            }

            Random random = new Random();

            // 1. Gán thời lượng gốc bằng nhau
            double[] durations = new double[numberOfParts];
            double baseDuration = totalSeconds / numberOfParts;
            for (int i = 0; i < numberOfParts; i++)
            {
                durations[i] = baseDuration;
            }
            // 2. Điều chỉnh ±60s nhưng đảm bảo tổng lệch = 0
            double fluctuation = 0;
            double maxFluctuation = Math.Min(60, baseDuration / 2);

            // Tạo dao động ±60s
            for (int i = 0; i < numberOfParts; i++)
            {
                // Each shift lies in [-max, max) seconds, because NextDouble is in [0, 1); with
                // max at half a share, the shift and the rebalance together stay within a share.
                double randomFluctuation = (random.NextDouble() * 2 - 1) * maxFluctuation;
                durations[i] += randomFluctuation;
                fluctuation += randomFluctuation;
            }

            // 3. Bù vào mỗi đoạn một lượng nhỏ để tổng lệch = 0
            double adjustment = -fluctuation / numberOfParts;
            for (int i = 0; i < numberOfParts; i++)
            {
                durations[i] += adjustment;
                if (durations[i] < 0)
                {
                    durations[i] = 0; // Đảm bảo không âm
                }
            }

            // 4. Tạo danh sách VideoPart
            List<VideoPart> videoParts = new List<VideoPart>();
            double startTimeInSeconds = 0;

            for (int i = 0; i < numberOfParts; i++)
            {
                // A new cap is drawn for every part. The next part always starts at the end of
                // this share, so a capped part leaves a gap: a 220 s share with cap 75 runs
                // 00:00:00 to 00:01:15, and the next part starts at 00:03:40.
                double partDuration = Math.Min(durations[i], GenerateRandomOrSpecial(durationPart));
                double endTimeInSeconds = startTimeInSeconds + durations[i];

                videoParts.Add(new VideoPart
                {
                    StartTime = FormatTimeSpan(startTimeInSeconds),
                    EndTime = FormatTimeSpan(startTimeInSeconds + partDuration),
                    Text = $"{titlePrefix} P{i + 1}"
                });

                startTimeInSeconds = endTimeInSeconds;
            }

            // 5. Serialize và lưu JSON
            JsonSerializerOptions options = new JsonSerializerOptions
            {
                WriteIndented = true,
                Encoder = JavaScriptEncoder.Create(UnicodeRanges.All)
            };
            string json = JsonSerializer.Serialize(videoParts, options);
            File.WriteAllText(filePath, json);
        }


        /// <summary>
        /// The hh specifier is the hours component only, so whole days are dropped (90061 s gives
        /// "01:01:01"). Fractions of a second are cut off, so 5.7 s gives "00:00:05".
        /// </summary>
        private string FormatTimeSpan(double totalSeconds)
        {
            TimeSpan timeSpan = TimeSpan.FromSeconds(totalSeconds);
            return timeSpan.ToString(@"hh\:mm\:ss");
        }
    }
}
