/*
 * Maps either the current hour or a band label to one of four six-hour bands of the day. Each band
 * is returned as a new HourPart holding its start and end hour, end minute, label and a 1–4 index.
 * GetFromNow and GetFrom build identical values, so a TimeString produced by one resolves back to
 * the same band through the other.
 */
using System;

namespace ZapDreamBox.Helpers
{
    public class DayPart
    {
        public HourPart HourPart { get; set; }
        
        /// <summary>
        /// Each test reads DateTime.Now.Hour afresh in local time, and hours run 0–23. For example,
        /// at 14:30 the first two tests fail and the third yields Index 3, "12:00 - 18:00".
        /// </summary>
        public static HourPart GetFromNow()
        {
            if(DateTime.Now.Hour >= 0 && DateTime.Now.Hour < 6)
                return new HourPart
                {
                    HourStart = 0,
                    HourEnd = 6,
                    TimeString = "00:00 - 06:00",
                    Index = 1
                };
            if(DateTime.Now.Hour >= 6 && DateTime.Now.Hour < 12)
                return new HourPart
                {
                    HourStart = 6,
                    HourEnd = 12,
                    TimeString = "06:00 - 12:00",
                    Index = 2
                };
            if(DateTime.Now.Hour >= 12 && DateTime.Now.Hour < 18)
                return new HourPart
                {
                    HourStart = 12,
                    HourEnd = 18,
                    TimeString = "12:00 - 18:00",
                    Index = 3
                };
            // The evening band cannot end at hour 24, so it ends at 23:59 through MinuteEnd. The
            // earlier bands end on the next band's start hour, with MinuteEnd left at 0.
            if(DateTime.Now.Hour >= 18 && DateTime.Now.Hour <= 23)
                return new HourPart
                {
                    HourStart = 18,
                    HourEnd = 23,
                    MinuteEnd = 59,
                    TimeString = "18:00 - 00:00",
                    Index = 4
                };

            // The fallback spans the whole day, 00:00 to 23:59, with Index 0 and the label "All".
            return new HourPart
            {
                HourStart = 0,
                HourEnd = 23,
                MinuteEnd = 59,
                TimeString = "All",
                Index = 0
            }; }

        /// <summary>
        /// Matching is exact and case-sensitive. Any other text, including null or a label with
        /// different spacing, gets the whole-day "All" band with Index 0.
        /// </summary>
        public static HourPart GetFrom(string time)
        {
            if (time == "00:00 - 06:00")
                return new HourPart
                {
                    HourStart = 0,
                    HourEnd = 6,
                    TimeString = "00:00 - 06:00",
                    Index = 1
                };
            if (time == "06:00 - 12:00")
                return new HourPart
                {
                    HourStart = 6,
                    HourEnd = 12,
                    TimeString = "06:00 - 12:00",
                    Index = 2
                };
            if (time == "12:00 - 18:00")
                return new HourPart
                {
                    HourStart = 12,
                    HourEnd = 18,
                    TimeString = "12:00 - 18:00",
                    Index = 3
                };
            if (time == "18:00 - 00:00")
                return new HourPart
                {
                    HourStart = 18,
                    HourEnd = 23,
                    MinuteEnd = 59,
                    TimeString = "18:00 - 00:00",
                    Index = 4
                };

            return new HourPart
            {
                HourStart = 0,
                HourEnd = 23,
                MinuteEnd = 59,
                TimeString = "All",
                Index = 0
            };
        }
    }
    
    public class HourPart
    {
        public int HourStart { get; set; }
        public int HourEnd { get; set; }
        public int MinuteEnd { get; set; }
        public string TimeString { get; set; }
        public int Index { get; set; }
    }
}
