using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using ZapDreamBox;

namespace ZapDreamBoxLibrary
{
    /// <summary>
    /// The receiver's web interface (/web/...). Every call answers with its result class; a
    /// failure of any kind is put into the result's Error instead of being thrown.
    /// </summary>
    public class Enigma2BusinessLogic
    {
        private readonly DreamBoxSettings _settings;

        public Enigma2BusinessLogic(DreamBoxSettings settings)
        {
            _settings = settings;
        }

        public Task<Abouts> About() => Get<Abouts>("about");

        public Task<MovieList> GetMovieList() => Get<MovieList>("movielist");

        public Task<SimpleXmlResult> DeleteMovie(string serviceReference) => Get<SimpleXmlResult>("moviedelete?sRef=" + Escape(serviceReference));

        public Task<EventList> GetEventList(string serviceReference) => Get<EventList>("epgservice?sRef=" + Escape(serviceReference));

        public Task<EventList> GetEventListNow(string serviceReference) => Get<EventList>("epgservicenow?sRef=" + Escape(serviceReference));

        public Task<EventList> Search(string text) => Get<EventList>("epgsearch?search=" + Escape(text));

        /// <summary>
        /// Without a reference, the bouquets; with a bouquet reference, its channels.
        /// </summary>
        public Task<ServiceList> GetServiceList(string bouquetReference = null) =>
            Get<ServiceList>(bouquetReference == null ? "getservices" : "getservices?sRef=" + Escape(bouquetReference));

        /// <summary>
        /// The service now playing.
        /// </summary>
        public Task<ServiceList> GetSubServiceList() => Get<ServiceList>("subservices");

        public Task<SimpleXmlResult> Zap(string serviceReference) => Get<SimpleXmlResult>("zap?sRef=" + Escape(serviceReference));

        public Task<PowerState> SetPowerState(EnumPowerState state) => Get<PowerState>("powerstate?newstate=" + (int)state);

        public Task<Signal> GetSignal() => Get<Signal>("signal");

        public Task<TimerList> GetTimerList() => Get<TimerList>("timerlist");

        /// <summary>
        /// Records the event from minutesBefore before its start to minutesAfter after its end.
        /// </summary>
        public Task<SimpleXmlResult> AddTimer(Event epg, int minutesBefore, int minutesAfter)
        {
            var start = (long)double.Parse(epg.Start, CultureInfo.InvariantCulture);
            var duration = (long)double.Parse(epg.Duration, CultureInfo.InvariantCulture);
            var begin = start - minutesBefore * 60;
            var end = start + duration + minutesAfter * 60;
            return Get<SimpleXmlResult>("timeradd?sRef=" + Escape(epg.ServiceReference) + "&begin=" + begin + "&end=" + end +
                                        "&name=" + Escape(epg.Title) + "&description=" + Escape(epg.Description) +
                                        "&justplay=0&afterevent=3");
        }

        public Task<SimpleXmlResult> DeleteTimer(string serviceReference, string begin, string end) =>
            Get<SimpleXmlResult>("timerdelete?sRef=" + Escape(serviceReference) + "&begin=" + Escape(begin) + "&end=" + Escape(end));

        /// <summary>
        /// Sends one remote-control key, given as its Linux input key code.
        /// </summary>
        public Task<RemoteControl> SendRemoteControl(int command) => Get<RemoteControl>("remotecontrol?command=" + command);

        /// <summary>
        /// "up", "down", "mute" or "setN".
        /// </summary>
        public Task<Volume> SetVolume(string set) => Get<Volume>("vol?set=" + Escape(set));

        private static T Deserialize<T>(string xml) => (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));

        private static string Escape(string value) => Uri.EscapeDataString(value ?? "");

        private Task<T> Get<T>(string call)
        {
            return Task.Run(() =>
            {
                string error;
                try
                {
                    var url = $"{_settings.Scheme}://{_settings.IPAddress}:{_settings.Port}/web/{call}";
                    var xml = Common.GetXml(url, _settings.Login, _settings.Password);
                    if (string.IsNullOrEmpty(xml))
                    {
                        error = "No answer from the receiver: /web/" + call;
                    }
                    else
                    {
                        var doc = new XmlDocument();
                        doc.LoadXml(xml);
                        if (doc.DocumentElement.Name != "error")
                        {
                            return Deserialize<T>(xml);
                        }

                        error = doc.DocumentElement.InnerText;
                    }
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                }

                // An empty answer of the same kind, so that its lists are empty rather than null.
                var result = Deserialize<T>("<" + typeof(T).GetCustomAttribute<XmlRootAttribute>().ElementName + "/>");
                typeof(T).GetProperty("Error").SetValue(result, string.IsNullOrEmpty(error) ? "Error: /web/" + call : error);
                return result;
            });
        }
    }
}
