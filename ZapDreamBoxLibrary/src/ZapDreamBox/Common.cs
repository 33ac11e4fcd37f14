/*
 * Static helpers for the library: fetching pages from the receiver over HTTP with credentials and
 * retries, turning the reply into XML that loads, converting dates to second counts for EPG
 * requests, matching EPG events against timers, and normalising channel names for logo lookup.
 * GetXml drives a request: it zeroes the thread-static retry counter, calls GetPage, strips
 * characters XML forbids and parses the text. A timeout, a 401 or a parse failure comes back from
 * GetXml as an error element, not as an exception. An empty reply gives null.
 */
using NLog;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using ZapDreamBoxLibrary;

namespace ZapDreamBox
{
    public class Common
    {
        #region Statics vars

        private static readonly Logger _log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Retry counter of the GetPage calls on this thread, reset by GetXml for each page.
        /// </summary>
        [ThreadStatic]
        private static int _countRetry;

        #endregion

        /// <summary>
        /// Decodes a fixed set of XML entities by plain text replacement, then trims. Null or empty
        /// input is returned as it is.
        /// </summary>
        public static string Clean(string source)
        {
            string cResult = source;

            if (!string.IsNullOrEmpty(cResult))
            {
                // "&amp;" is replaced first, so "&amp;lt;" becomes "<" after two passes, and
                // "&amp;#039;" already turns into "&#039;" here before becoming "'".
                cResult = Regex.Replace(cResult, "&amp;", "&");
                cResult = Regex.Replace(cResult, "&apos;", "'");
                cResult = Regex.Replace(cResult, "&quot;", "\"");
                cResult = Regex.Replace(cResult, "&gt;", ">");
                cResult = Regex.Replace(cResult, "&lt;", "<");
                cResult = Regex.Replace(cResult, "&#039;", "'");//COut, convertit les '
                cResult = Regex.Replace(cResult, "&amp;#039;", "'");//COut, convertit les '
                cResult = cResult.Trim();
            }
            return cResult;
        }

        /// <summary>
        /// Downloads url as UTF-8 text with a 10-second timeout and the given credentials. A retry
        /// is a recursive call that shares the thread-static counter. An empty url returns "" with
        /// no request, and so does a run of failures that uses up the retries. A timeout or a
        /// message containing 401 is thrown to the caller instead of being retried.
        /// </summary>
        public static string GetPage(string url, string login, string password)
        {
            _log.Info("Loading page result: " + url);
            var result = "";
            bool isErrorString = false;
            if (url != "")
            {
                bool isRetry = false;
                try
                {
                    var request = (HttpWebRequest)WebRequest.Create(url);
                    request.Timeout = 10000;
                    request.Credentials = new NetworkCredential(login, password);

                    using (var response = (HttpWebResponse)request.GetResponse())
                    using (var responseStream = response.GetResponseStream())
                    using (var sr = new StreamReader(responseStream, Encoding.UTF8))
                    {
                        result = sr.ReadToEnd();
                    }
                }
                catch (WebException ex)
                {
                    // Only failures that are neither a timeout nor a 401 count. From a counter of
                    // 0, counts 1 to 4 retry, and the fifth failure sets isErrorString, so "" is
                    // returned after five attempts.
                    if (ex.Status != WebExceptionStatus.Timeout && ex.Message.IndexOf("401") == -1)
                    {
                        _countRetry++;
                        if (_countRetry < 5) { isRetry = true; }
                        else { isErrorString = true; }
                    }
                    else
                    {
                        // Both cases are rethrown as a plain Exception, and the finally block lets
                        // them through. GetXml turns them into its error element.
                        if (ex.Status == WebExceptionStatus.Timeout)
                            throw new Exception("Can't receive a response from dreambox (Timeout)");
                        else if (ex.Message.IndexOf("401") != -1)
                            throw new Exception(ex.Message);
                    }
                    _log.Info(url + " - " + ex.Message);
                }
                catch (Exception ex)
                {
                    // Any other exception uses the same five-attempt budget as the WebException
                    // branch.
                    _countRetry++;
                    if (_countRetry < 5) { isRetry = true; }
                    else { isErrorString = true; }

                    _log.Info(url + " - " + ex.Message);
                }
                finally
                {
                    // A reply saying something "could not be initialized" is fetched again until
                    // the retry counter passes 5.
                    if (!isErrorString)
                    {
                        // The counter carries on from any earlier failures, so those failures
                        // shorten this loop.
                        while (result.IndexOf("could not be initialized") != -1)
                        {
                            result = GetPage(url, login, password);
                            if (_countRetry > 5) break;
                            _countRetry++;
                        }
                    }
                }

                // The retry runs after the finally block, and its text replaces the empty result.
                if (isRetry)
                    result = GetPage(url, login, password);

            }

            return result;
        }

        /// <summary>
        /// Copies s, keeping only the characters XML 1.0 allows, so LoadXml does not reject control
        /// characters. Null or empty input gives "". For example, "A\x01B" becomes "AB".
        /// </summary>
        public static string stripNonValidXMLCharacters(string s)
        {
            StringBuilder result = new StringBuilder();
            if (!string.IsNullOrEmpty(s))
            {
                // Setting both capacity and maximum to s.Length works because the output never has
                // more characters than the input.
                result = new StringBuilder(s.Length, s.Length); // Buffer to avoid reallocation
                char c;
                char[] chArray = s.ToCharArray();

                for (int i = 0; i < chArray.Length; i++)
                {
                    c = chArray[i]; // Avoid ArrayBoundChecks

                    // Allowed character ranges of XML Schema 1.0 REC are presented below. RANGE STARTVALUE, ENDVALUE
                    // Char    ::= #x9 | #xA | #xD | [#x20-#xD7FF] | [#xE000-#xFFFD] | [#x10000-#x10FFFF]
                    if ((c == '\x9') || (c == '\xA') || (c == '\xD') ||
                    ((c >= '\x20') && (c <= '\xD7FF')) ||
                    ((c >= '\xE000') && (c <= '\xFFFD')) ||
                    ((c >= 0x10000) && (c <= 0x10FFFF)))
                    {
                        result.Append(c);
                    }
                    // A char is 16 bits, so [#x10000-#x10FFFF] comes as a surrogate pair.
                    else if (char.IsSurrogatePair(s, i))
                    {
                        // Both halves are appended and i moves past the low surrogate. A lone
                        // surrogate matches neither branch and is dropped.
                        result.Append(c).Append(chArray[++i]);
                    }
                }
            }

            return result.ToString();
        }

        #region Method for EPG

        //My time in Seconds
        public static string GetDreamBoxEpgStartEvent(DateTime startDate, int secondsBefore = 0)
        {
            // Moves the 1970 epoch forward by startDate's UTC offset, so a wall-clock time becomes
            // a UTC-based second count. For example, 1970-01-01 02:00 at +01:00 makes r 01:00 and
            // gives 3600; with secondsBefore 300 the result is 3300.
            var r = new DateTime(1970, 1, 1);

            var offset = new DateTimeOffset(startDate);
            // The whole offset, so a +05:30 zone shifts the epoch by 5 hours and 30 minutes.
            r = r.Add(offset.Offset);
            // Invariant culture keeps the text independent of the current culture, with "." before
            // any fractional seconds.
            return ((startDate - r).TotalSeconds - secondsBefore).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Both margins widen the span: 18:00 to 19:00 with 300 before and 600 after gives 3600 +
        /// 900 = 4500.
        /// </summary>
        public static string GetDreamBoxEpgDuration(DateTime endDate, DateTime startDate, int secondsBefore = 0, int secondsAfter = 0)
        {
            return ((endDate - startDate).TotalSeconds + (secondsBefore + secondsAfter)).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Builds an Event from a programme. Start is written with the current culture, Duration is
        /// the gap as hours and minutes, and Title is copied as it is.
        /// </summary>
        public static Event ConvertProgrammeToEpg(tvProgramme p)
        {
            // Ticks count 100-nanosecond steps from 0001-01-01, so timeBegin is seconds since that
            // date.
            var timeBegin = TimeSpan.FromTicks(p.StartDate.Ticks).TotalSeconds;
            var timeEnd = TimeSpan.FromTicks(p.StopDate.Ticks).TotalSeconds;
            // hh is only the hours component, so a span of a day or more loses its days: 25 hours
            // gives "01:00", and 90 minutes gives "01:30".
            var duration = TimeSpan.FromSeconds(timeEnd - timeBegin).ToString(@"hh\:mm");
            var epg = new Event
            {
                Duration = duration,
                Start = timeBegin.ToString(),
                Title = p.title
            };
            return epg;
        }

        /// <summary>
        /// Returns 0 when the event lies inside a timer, -1 when it starts before a timer and ends
        /// after that timer's start, and 1 when it starts before a timer's end and ends after it.
        /// Returns null when timers is null or no timer overlaps.
        /// </summary>
        public static int? Compare(Event epg, TimerList timers)
        {
            int? result = null;
            if (timers != null)
            {
                foreach (var timer in timers.Timers)
                {
                    // Start, Duration and the timer bounds are Unix seconds, compared as numbers.
                    var start = double.Parse(epg.Start, CultureInfo.InvariantCulture);
                    var end = start + double.Parse(epg.Duration, CultureInfo.InvariantCulture);
                    var timeBegin = double.Parse(timer.TimeBegin, CultureInfo.InvariantCulture);
                    var timeEnd = double.Parse(timer.TimeEnd, CultureInfo.InvariantCulture);
                    if (start >= timeBegin && end <= timeEnd)
                        result = 0;
                    // The checks run in order and a later match overwrites an earlier one. For a
                    // timer of 1000–2000, an event of 500–2500 matches both the -1 and the 1 test
                    // and gets 1; 900–1100 gives -1 and 1200–1800 gives 0. An event ending exactly
                    // at timeBegin matches none of them.
                    if (start < timeBegin && end > timeBegin)
                        result = -1;
                    if (start < timeEnd && end > timeEnd)
                        result = 1;

                    // The loop stops at the first timer with any overlap, so the timers after it
                    // are not checked.
                    if (result != null)
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Maps Compare's result to a highlight: containment gives the stronger tint (255,130,130),
        /// partial overlap the paler tint (255,230,230), and no overlap gives null.
        /// </summary>
        public static System.Drawing.Color? CompareColor(Event epg, TimerList timers)
        {
            System.Drawing.Color? color = null;
            var result = Compare(epg, timers);
            if (result != null)
            {
                switch (result)
                {
                    case 0:
                        color = System.Drawing.Color.FromArgb(255, 130, 130);
                        break;
                    case -1:
                    case 1:
                        color = System.Drawing.Color.FromArgb(255, 230, 230);
                        break;
                }
            }

            return color;
        }

        #endregion

        #region Method files

        /// <summary>
        /// Returns the last length characters, or null when param is shorter than length. For
        /// example, Right("picon.png", 3) gives "png", and a length of 0 gives "".
        /// </summary>
        public static string Right(string param, int length)
        {
            string result = null;
            //start at the index based on the lenght of the sting minus
            //the specified lenght and assign it a variable
            if (param.Length >= length)
                result = param.Substring(param.Length - length, length);
            //return the result of the operation

            return result;
        }

        /// <summary>
        /// CodeBase is a file: URI, so the "file:\" prefix (Windows) or "file:" prefix (Mono) left
        /// after GetDirectoryName is stripped to give a plain path.
        /// </summary>
        public static string GetStartupPath()
        {
            var result = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
            if (!string.IsNullOrEmpty(result))
                result = result.Replace(@"file:\", "").Replace("file:", "");
            return result;
        }

        #endregion

        #region Method with Xml

        /// <summary>
        /// Fetches url and returns the parsed document written back out as a string, an error
        /// element when anything throws, or null for an empty reply.
        /// </summary>
        public static string GetXml(string url, string userName, string password)
        {
            XmlDocument doc = null;

            try
            {
                // Restarting at 0 gives this page the full five attempts in GetPage.
                _countRetry = 0;
                var dump = GetPage(url, userName, password);

                // 0x19 is below 0x20, so the strip below would drop it. It is kept as an
                // apostrophe instead.
                dump = dump.Replace((char)0x19, '\'');

                // An empty reply, including one where the retries ran out, leaves doc null, and
                // the method returns null.
                if (!string.IsNullOrEmpty(dump))
                {
                    dump = Common.stripNonValidXMLCharacters(dump);

                    doc = new XmlDocument();
                    // With no resolver, LoadXml does not fetch external DTDs or entities.
                    doc.XmlResolver = null;
                    // LoadXml throws on malformed text, and the catch turns that into the error
                    // element as well.
                    doc.LoadXml(dump);
                }
            }
            catch (Exception ex)
            {
                doc = new XmlDocument();
                // The message is the element's text, so "<" or "&" in it is escaped.
                doc.AppendChild(doc.CreateElement("error")).InnerText = ex.Message;
                _log.Debug("ERROR, don't get xml: " + url + " - " + ex.Message);
            }

            if (doc != null)
            {
                // InnerXml writes the parsed tree back out, so the caller gets that output rather
                // than the raw reply.
                return doc.InnerXml;
            }

            return null;
        }

        #endregion

        #region Method for logo

        /// <summary>
        /// Gives the lower-case logo key: "Télé-Sud 2" becomes "telesud2".
        /// </summary>
        public static string GetLogoChannel(string name)
        {
            return Common.RemoveDiacritics(name, true).ToLower();
        }

        /// <summary>
        /// Null input gives an empty string.
        /// </summary>
        public static string RemoveDiacritics(string s, bool removeBlankSpace)
        {
            //Normalize the string to remove the diacritics.This will split all the characters into the character +
            //diacrtic form. Eg: þ = b + '. Stripping unicode char > 255
            var normalized = s?.Normalize(NormalizationForm.FormD) ?? "";
            // Apostrophes, underscores, hyphens and angle brackets are removed before the marks
            // are dropped, so "L'Équipe" gives "LEquipe".
            normalized = Regex.Replace(normalized, @"['_\-<>]", "");

            var sb = new StringBuilder();

            for (int i = 0; i < normalized.Length; i++)
            {
                char c = normalized[i];
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                {
                    // With removeBlankSpace, every whitespace character (space, tab, newline) is
                    // dropped. Without it, every character that is not a mark is kept.
                    if (removeBlankSpace && !string.IsNullOrWhiteSpace(c.ToString()))
                        sb.Append(c);
                    else if (!removeBlankSpace)
                        sb.Append(c);
                }
            }

            return sb.ToString();
        }

        #endregion

        /// <summary>
        /// Converts to UTC and moves the result one hour earlier when the hour before was daylight
        /// saving time but this time is not. For example, where clocks go back from 03:00 to 02:00,
        /// 02:30 is not DST but 01:30 is, so 02:30 is shifted one hour earlier.
        /// </summary>
        public static DateTime GetDateTimeUtc(DateTime dateHeure)
        {
            var dateFormatUtc = dateHeure.ToUniversalTime();

            var hourBefore = dateHeure.AddHours(-1);

            if (hourBefore.IsDaylightSavingTime()
                && !dateHeure.IsDaylightSavingTime())
            {
                dateFormatUtc = dateFormatUtc.AddHours(-1);
            }

            return dateFormatUtc;
        }
    }
}
