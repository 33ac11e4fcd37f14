using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Xunit;
using ZapDreamBox;
using ZapDreamBoxLibrary;
using ZapDreamBoxLibrary.Helper;

namespace ZapDreamBox.Tests
{
    public class LibraryRulesTests
    {
        /// <summary>
        /// Answers the next requests on 127.0.0.1:18092 in turn, each with its status and body.
        /// </summary>
        private static HttpListener Serve(params (int Status, string Body)[] answers)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:18092/");
            listener.Start();
            Task.Run(() =>
            {
                foreach (var (status, body) in answers)
                {
                    var context = listener.GetContext();
                    var bytes = Encoding.UTF8.GetBytes(body);
                    context.Response.StatusCode = status;
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
            });
            return listener;
        }

        [Theory]
        [InlineData(1000, 600, 0)]     // inside the timer
        [InlineData(700, 600, -1)]     // starts before the timer and ends inside it
        [InlineData(1900, 600, 1)]     // starts inside the timer and ends after it
        [InlineData(3000, 600, null)]  // after the timer
        public void Compare_PlacesAnEventAgainstATimerByTime(int start, int duration, int? expected)
        {
            var timers = new TimerList { Timers = new List<Timer> { new Timer { TimeBegin = "900", TimeEnd = "2000" } } };
            var epg = new Event { Start = start.ToString(), Duration = duration.ToString() };

            Assert.Equal(expected, Common.Compare(epg, timers));
        }

        [Fact]
        public void XmlTv_ReadsOffsetDatesCreditsAndStarRatings()
        {
            const string xml = @"<tv>
  <channel id=""T1""><display-name>Chaine Une</display-name><icon src=""http://127.0.0.1/1.png"" /></channel>
  <programme start=""20261214203000 +0200"" stop=""20261214221500 +0200"" channel=""T1"">
    <title lang=""fr"">Le Film</title>
    <desc lang=""fr"">Une histoire.</desc>
    <credits><director>Jeanne Real</director><actor role=""Max"">Paul Acteur</actor><writer>Ann Auteur</writer></credits>
    <date>1999</date>
    <category lang=""fr"">Film</category><category lang=""fr"">Drame</category>
    <rating system=""CSA""><value>-12</value></rating>
    <star-rating system=""IMDB"" votes=""1234""><value>7.4/10</value></star-rating>
    <star-rating system=""Press""><value>3/5</value></star-rating>
  </programme>
</tv>";
            var guide = (tv)new XmlSerializer(typeof(tv)).Deserialize(new StringReader(xml));

            Assert.Equal("Chaine Une", guide.channel[0].displayname);
            Assert.Equal("http://127.0.0.1/1.png", guide.channel[0].icon.src);
            var p = guide.programme[0];
            Assert.Equal(new DateTimeOffset(2026, 12, 14, 18, 30, 0, TimeSpan.Zero), new DateTimeOffset(p.StartDate));
            Assert.Equal(TimeSpan.FromMinutes(105), p.StopDate - p.StartDate);
            Assert.Equal("Une histoire.", p.desc.Value);
            Assert.Equal(new[] { ItemsChoiceType.director, ItemsChoiceType.actor, ItemsChoiceType.writer }, p.credits.ItemsElementName);
            Assert.Equal(new[] { "Jeanne Real", "Paul Acteur", "Ann Auteur" }, p.credits.Items);
            Assert.Equal(new[] { "Film", "Drame" }, p.category);
            Assert.Equal("-12", p.rating.value);
            Assert.Equal("IMDB", p.starRating[0].system);
            Assert.Equal("7.4/10", p.starRating[0].value);
            Assert.Equal("1234", p.starRating[0].votes);
            Assert.Equal("Press", p.starRating[1].system);
            Assert.Equal("01:45", Common.ConvertProgrammeToEpg(p).Duration);
        }

        [Theory]
        [InlineData("America/St_Johns")]  // west of UTC, with half an hour
        [InlineData("Asia/Kolkata")]      // east of UTC, with half an hour
        public void ReceiverTimes_AreTheLocalTimeOfTheirUnixSecondsAndBack(string zone)
        {
            var previous = Environment.GetEnvironmentVariable("TZ");
            Environment.SetEnvironmentVariable("TZ", zone);
            TimeZoneInfo.ClearCachedData();
            try
            {
                var start = new DateTime(2026, 12, 14, 20, 30, 0, DateTimeKind.Local);
                var unix = new DateTimeOffset(start).ToUnixTimeSeconds().ToString();

                Assert.Equal(start, new Event { Start = unix }.DateStart);
                Assert.Equal(start, new Timer { TimeBegin = unix }.DateStart);
                Assert.Equal(start, new Movie { Time = unix }.DateStart);
                Assert.Equal(unix, Common.GetDreamBoxEpgStartEvent(start));
            }
            finally
            {
                Environment.SetEnvironmentVariable("TZ", previous);
                TimeZoneInfo.ClearCachedData();
            }
        }

        [Theory]
        [InlineData("France 2 HD", "france2")]
        [InlineData("Télé-Ciné 1", "telecine1")]
        [InlineData("Canal+ HD", "canal+")]
        [InlineData(null, "")]
        public void NormalizeChannelName_IsLowerCaseWithoutBlanksAccentsOrSuffix(string name, string expected)
        {
            Assert.Equal(expected, StringSimilarity.NormalizeChannelName(name));
        }

        [Fact]
        public void JaroWinkler_ScoresCloseNamesAboveTheFuzzyThresholdAndOthersBelow()
        {
            Assert.Equal(1.0, StringSimilarity.JaroWinkler("france2", "FRANCE2"));
            Assert.True(StringSimilarity.JaroWinkler("tf1series", "tf1seriesfilms") >= 0.90);
            Assert.True(StringSimilarity.JaroWinkler("arte", "m6") < 0.90);
            Assert.Equal(0.0, StringSimilarity.JaroWinkler("", ""));
        }

        [Fact]
        public void Receiver_AWrongPasswordOrNoAnswerReachesErrorWithEmptyLists()
        {
            var wrong = Ui.Receiver;
            wrong.Password = "wrong";
            var denied = new Enigma2BusinessLogic(wrong).GetTimerList().Result;
            Assert.Contains("401", denied.Error);
            Assert.Empty(denied.Timers);

            var closed = Ui.Receiver;
            closed.Port = "1";
            var silent = new Enigma2BusinessLogic(closed).GetEventList("1:0:1:").Result;
            Assert.True(silent.IsError);
            Assert.Empty(silent.Events);

            Assert.True(new Enigma2BusinessLogic(null).About().Result.IsError);
        }

        [Fact]
        public void GetXml_RetriesAFailureAfterEarlierOnesAndReportsAParseErrorAsErrorXml()
        {
            const string url = "http://127.0.0.1:18092/web/timerlist";
            Assert.Null(Common.GetXml("http://127.0.0.1:1/web/timerlist", "root", "dreambox"));

            using (Serve((503, "busy"), (200, "<e2timerlist />")))
            {
                Assert.Equal("<e2timerlist />", Common.GetXml(url, "root", "dreambox"));
            }

            using (Serve((200, "<e2timerlist><e2name>a <<b>></e2name></e2timerlist>")))
            {
                Assert.StartsWith("<error>Name cannot begin with the '&lt;' character", Common.GetXml(url, "root", "dreambox"));
            }
        }

        [Fact]
        public void Bouquets_AreCachedOnlyWhenAsked()
        {
            var data = new ZapDreamBoxLibrary.BusinessLogic.DataLayerBusinessLogic();

            var cached = data.GetEnigma2BouquetsAndChannels(Ui.Receiver, true).Result;

            Assert.Same(cached, data.GetEnigma2BouquetsAndChannels(Ui.Receiver, true).Result);
            Assert.NotSame(cached, data.GetEnigma2BouquetsAndChannels(Ui.Receiver, false).Result);
            Assert.Contains(cached, b => b.Channels.Services.Any(s => s.IsSeparator));
        }
    }
}
