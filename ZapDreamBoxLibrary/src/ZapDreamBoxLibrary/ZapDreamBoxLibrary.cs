/*
 * Defines the XML-mapped data objects for the receiver's web interface replies, whose e2* element
 * names bind to string properties through XmlSerializer. Around them sit helpers for gzip files,
 * channel-name matching, API-key storage, caching, ListView sorting and web requests. Times arrive
 * as Unix-second strings, and the DateStart/DateStop properties turn them into local DateTime
 * values. Most reply types carry an Error string beside the XML fields, and IsError reports
 * whether it is set. The DataObject types pair a receiver Service with an XMLTV channel and count
 * how matching turned out.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Runtime.Caching;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Serialization;
using ZapDreamBoxLibrary.DataObject;
using ZapDreamBoxLibrary.Helper;

namespace ZapDreamBoxLibrary
{
	/// <summary>
	/// One guide entry; every XML field stays a raw string, and IsZapGuideTv, Star and Url have no
	/// XmlElement attribute, so the serializer maps them under their own property names.
	/// </summary>
	[Serializable]
	public class Event
	{
		[XmlElement("e2eventid")]
		public string Id { get; set; }

		[XmlElement("e2eventstart")]
		public string Start { get; set; }

		[XmlElement("e2eventduration")]
		public string Duration { get; set; }

		[XmlElement("e2eventremaining")]
		public string Remaining { get; set; }

		[XmlElement("e2eventcurrenttime")]
		public string CurrentTime { get; set; }

		[XmlElement("e2eventtitle")]
		public string Title { get; set; }

		[XmlElement("e2eventdescription")]
		public string Description { get; set; }

		[XmlElement("e2eventdescriptionextended")]
		public string DescriptionExtended { get; set; }

		[XmlElement("e2eventservicereference")]
		public string ServiceReference { get; set; }

		[XmlElement("e2eventservicename")]
		public string ServiceName { get; set; }

		public DateTime DateStart
		{
			get
			{
				// Start is in Unix seconds; the result is that moment in local time.
				DateTime result = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
				return result.AddSeconds(Convert.ToDouble(Start)).ToLocalTime();
			}
		}

		public DateTime DateStop
		{
			get
			{
				// Stop is start plus Duration seconds, in the same local time as DateStart.
				return DateStart.AddSeconds(Convert.ToDouble(Duration));
			}
		}

		public bool IsZapGuideTv { get; set; }

		public string Star { get; set; }
		public string Url { get; set; }
	}

	[XmlRoot("e2movielist")]
	[Serializable]
	public class MovieList
	{
		[XmlElement("e2movie")]
		public List<Movie> Movies { get; set; }

		/// <summary>
		/// Error has no XmlElement attribute, so it binds to an element named Error; IsError is
		/// true for any non-empty text, and null and "" both mean no error.
		/// </summary>
		public string Error { get; set; }

		public bool IsError
		{
			get
			{
				if (!string.IsNullOrEmpty(Error))
				{
					return true;
				}

				return false;
			}
		}
	}

	[Serializable]
	public class Movie
	{
		[XmlElement("e2servicereference")]
		public string ServiceReference { get; set; }

		[XmlElement("e2title")]
		public string Title { get; set; }

		[XmlElement("e2description")]
		public string Description { get; set; }

		[XmlElement("e2descriptionextended")]
		public string DescriptionExtended { get; set; }

		[XmlElement("e2servicename")]
		public string ServiceName { get; set; }

		[XmlElement("e2time")]
		public string Time { get; set; }

		[XmlElement("e2length")]
		public string Length { get; set; }

		[XmlElement("e2tags")]
		public string Tags { get; set; }

		[XmlElement("e2filename")]
		public string FileName { get; set; }

		[XmlElement("e2filesize")]
		public string FileSize { get; set; }

		/// <summary>
		/// Divides by 1024 at most three times, moving to the next unit while the rounded next
		/// value is non-zero; for example "1572864" gives 1536 KB, then Convert.ToInt32(1.5) = 2,
		/// so the result is "1.50 MB".
		/// </summary>
		public string Size
		{
			get
			{
				double numBytes;
				var result = "";
				if (double.TryParse(FileSize, out numBytes))
				{
					// A zero size never enters a unit step and is returned as "0.00" with no unit;
					// unparseable text falls through to "0 KB" instead.
					if (numBytes != 0)
					{
						numBytes = numBytes / 1024;
						result = " " + "KB";
					}

					// Convert.ToInt32 rounds half to even, so 512 KB (0.5) stays "512.00 KB",
					// while 600 KB (0.586 rounds to 1) becomes "0.59 MB".
					if (numBytes != 0 && Convert.ToInt32(numBytes / 1024) != 0)
					{
						numBytes = numBytes / 1024;
						result = " " + "MB";
					}

					if (numBytes != 0 && Convert.ToInt32(numBytes / 1024) != 0)
					{
						numBytes = numBytes / 1024;
						result = " " + "GB";
					}

					return numBytes.ToString("F") + result;
				}

				return "0 KB";
			}
		}

		public DateTime DateStart
		{
			get
			{
				// Same conversion as Event.DateStart, applied to the recording's Time.
				DateTime result = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
				return result.AddSeconds(Convert.ToDouble(Time)).ToLocalTime();
			}
		}
	}

	[XmlRoot("e2powerstate")]
	[Serializable]
	public class PowerState
	{
		[XmlElement("e2instandby")]
		public string InstandBy { get; set; }

		public string Error { get; set; }

		public bool IsError
		{
			get
			{
				if (!string.IsNullOrEmpty(Error))
				{
					return true;
				}

				return false;
			}
		}
	}

	/// <summary>
	/// Streams whole files through gzip, for both compressing and decompressing, using a shared
	/// buffered copy loop.
	/// </summary>
	public class GZipp
	{
		/// <summary>
		/// Output is fileName + ".gz", or newFileOutput + ".gz" when given; File.Create overwrites
		/// an existing target, and a null or empty fileName does nothing.
		/// </summary>
		public static void CompressFile(string fileName, string newFileOutput = null)
		{
			if (!string.IsNullOrEmpty(fileName))
			{
				var compressedFile = fileName + ".gz";
				if (!string.IsNullOrEmpty(newFileOutput))
				{
					compressedFile = newFileOutput + ".gz";
				}

				// Disposing the GZipStream writes the gzip trailer and closes the file it wraps,
				// so the archive is complete only once this block ends.
				using (var sourceStream = File.OpenRead(fileName))
				using (var destinationStream = new GZipStream(File.Create(compressedFile), CompressionMode.Compress))
				{
					Write(sourceStream, destinationStream);
				}
			}
		}

		/// <summary>
		/// Only names ending in ".gz" (any case) are handled: "C:\epg\guide.xml.gz" is written to
		/// "C:\epg\guide.xml" and that path is returned; any other name returns null without
		/// touching disk.
		/// </summary>
		public static string DecompressFile(string fileName)
		{
			string decompressedFile = null;
			if (fileName != null && Path.GetExtension(fileName).Equals(".gz", StringComparison.OrdinalIgnoreCase))
			{
				decompressedFile = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName));

				using (var sourceStream = new GZipStream(File.OpenRead(fileName), CompressionMode.Decompress))
				using (var destinationStream = File.Create(decompressedFile))
				{
					Write(sourceStream, destinationStream);
				}
			}

			return decompressedFile;
		}

		/// <summary>
		/// Copies until Read returns 0, writing only the num bytes actually read; the 10 MiB buffer
		/// is allocated anew on each call.
		/// </summary>
		private static void Write(Stream input, Stream output, int bufferSize = 10 * 1024 * 1024)
		{
			var buffer = new byte[bufferSize];
			int num;
			while ((num = input.Read(buffer, 0, buffer.Length)) > 0)
			{
				output.Write(buffer, 0, num);
			}
		}
	}

	[XmlRoot("e2remotecontrol")]
	[Serializable]
	public class RemoteControl
	{
		[XmlElement("e2result")]
		public string Result { get; set; }

		[XmlElement("e2resulttext")]
		public string ResultText { get; set; }

		public string Error { get; set; }

		public bool IsError
		{
			get
			{
				if (!string.IsNullOrEmpty(Error))
				{
					return true;
				}

				return false;
			}
		}
	}

	[XmlRoot("e2servicelist")]
	[Serializable]
	public class ServiceList
	{
		[XmlElement("e2service")]
		public List<Service> Services { get; set; }

		public bool IsError
		{
			get
			{
				if (!string.IsNullOrEmpty(Error))
				{
					return true;
				}

				return false;
			}
		}

		public string Error { get; set; }
	}

	[Serializable]
	public class Service
	{
		[XmlElement("e2servicereference")]
		public string Reference { get; set; }

		[XmlElement("e2servicename")]
		public string Name { get; set; }

		public string LogoName { get; set; }
		public string LogoFileName { get; set; }
		public string FileName { get; set; }

		public List<Event> Events { get; set; }

		/// <summary>
		/// True when there are no events or none covers the current minute; both bounds are
		/// inclusive, and each event checked parses its Start and Duration, so bad numeric text
		/// throws here.
		/// </summary>
		public bool IsEventEmpty()
		{
			if (Events == null)
			{
				return true;
			}

			if (Events.Count == 0)
			{
				return true;
			}

			// Drops seconds from now, so 20:15:42 becomes 20:15:00 and an event ending at exactly
			// 20:15:00 still counts as current.
			var dtTime = DateTime.Now;
			var date = dtTime.Date;
			date = date.AddHours(dtTime.Hour);
			dtTime = date.AddMinutes(dtTime.Minute);

			var ev = Events.FirstOrDefault(e1 => e1.DateStart <= dtTime && e1.DateStop >= dtTime);
			if (ev == null)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Any Reference beginning "1:64" makes this true; a null Reference gives false.
		/// </summary>
		public bool IsSeparator
		{
			get
			{
				if (Reference != null)
				{
					if (Reference.StartsWith("1:64"))
					{
						return true;
					}
				}

				return false;
			}
		}

		/// <summary>
		/// Uses the same minute-truncated lookup as IsEventEmpty and returns, for example, "20:00 -
		/// 21:30  -  News"; it returns "" when there are no events or none is current.
		/// </summary>
		public string CurrentEventTitle()
		{
			var result = "";
			if (Events != null && Events.Count > 0)
			{
				var dtTime = DateTime.Now;
				var date = dtTime.Date;
				date = date.AddHours(dtTime.Hour);
				dtTime = date.AddMinutes(dtTime.Minute);

				var ev = Events.FirstOrDefault(e1 => e1.DateStart <= dtTime && e1.DateStop >= dtTime);
				if (ev != null)
				{
					result = ev.DateStart.ToString("HH:mm") + " - " + ev.DateStop.ToString("HH:mm") + "  -  " + ev.Title;
				}
			}

			return result;
		}
	}

	[XmlRoot("e2frontendstatus")]
	[Serializable]
	public class Signal
	{
		[XmlElement("e2snrdb")]
		public string SnrDb { get; set; }

		[XmlElement("e2snr")]
		public string Snr { get; set; }

		[XmlElement("e2ber")]
		public string Ber { get; set; }

		[XmlElement("e2acg")]
		public string Acg { get; set; }

		public string Error { get; set; }
		public bool IsError
		{
			get
			{
				if (!string.IsNullOrEmpty(Error))
				{
					return true;
				}

				return false;
			}
		}
	}

	[XmlRoot("e2settings")]
	[Serializable]
	public class SettingList
	{
		[XmlElement("e2setting")]
		public List<Setting> Settings { get; set; }

		public string Error { get; set; }

		public bool IsError
		{
			get
			{
				if (!string.IsNullOrEmpty(Error))
				{
					return true;
				}

				return false;
			}
		}
	}

	[Serializable]
	public class Setting
	{
		[XmlElement("e2settingname")]
		public string SettingName { get; set; }

		[XmlElement("e2settingvalue")]
		public string SettingValue { get; set; }
	}

	[XmlRoot("e2simplexmlresult")]
	[Serializable]
	public class SimpleXmlResult
	{
		[XmlElement("e2state")]
		public string State { get; set; }

		[XmlElement("e2statetext")]
		public string StateText { get; set; }

		public string Error { get; set; }

		public bool IsError
		{
			get
			{
				if (!string.IsNullOrEmpty(Error))
				{
					return true;
				}

				return false;
			}
		}
	}

	[XmlRoot("e2tags")]
	[Serializable]
	public class Tags
	{
		[XmlElement("e2tag")]
		public List<Tag> TagList { get; set; }

		public string Error { get; set; }

		public bool IsError
		{
			get
			{
				if (!string.IsNullOrEmpty(Error))
				{
					return true;
				}

				return false;
			}
		}
	}

	[Serializable]
	public class Tag
	{
		[XmlElement("e2tag")]
		public string Name { get; set; }
	}

	[XmlRoot("e2timerlist")]
	[Serializable]
	public class TimerList
	{
		[XmlElement("e2timer")]
		public List<Timer> Timers { get; set; }

		public string Error { get; set; }

		public bool IsError
		{
			get
			{
				if (!string.IsNullOrEmpty(Error))
				{
					return true;
				}

				return false;
			}
		}
	}

	/// <summary>
	/// Timer times follow the same Unix-second rule as Event, using TimeBegin for the start.
	/// </summary>
	[Serializable]
	public class Timer
	{
		[XmlElement("e2servicereference")]
		public string ServiceReference { get; set; }

		[XmlElement("e2servicename")]
		public string ServiceName { get; set; }

		[XmlElement("e2eit")]
		public string Eit { get; set; }

		[XmlElement("e2name")]
		public string Name { get; set; }

		[XmlElement("e2description")]
		public string Description { get; set; }

		[XmlElement("e2descriptionextended")]
		public string DescriptionExtended { get; set; }

		[XmlElement("e2disabled")]
		public string Disabled { get; set; }

		[XmlElement("e2timebegin")]
		public string TimeBegin { get; set; }

		[XmlElement("e2timeend")]
		public string TimeEnd { get; set; }

		[XmlElement("e2duration")]
		public string Duration { get; set; }

		[XmlElement("e2startprepare")]
		public string StartPrepare { get; set; }

		[XmlElement("e2justplay")]
		public string JustPlay { get; set; }

		[XmlElement("e2afterevent")]
		public string AfterEvent { get; set; }

		[XmlElement("e2location")]
		public string Location { get; set; }

		[XmlElement("e2tags")]
		public string Tags { get; set; }

		[XmlElement("e2logentries")]
		public string LogEntries { get; set; }

		[XmlElement("e2filename")]
		public string FileName { get; set; }

		[XmlElement("e2backoff")]
		public string BackOff { get; set; }

		[XmlElement("e2nextactivation")]
		public string NextActivation { get; set; }

		[XmlElement("e2firsttryprepare")]
		public string FirstTryPrepare { get; set; }

		[XmlElement("e2state")]
		public string State { get; set; }

		[XmlElement("e2repeated")]
		public string Repeated { get; set; }

		[XmlElement("e2dontsave")]
		public string DontSave { get; set; }

		[XmlElement("e2cancled")]
		public string Cancled { get; set; }

		[XmlElement("e2toggledisabled")]
		public string ToggleDisabled { get; set; }

		[XmlElement("e2toggledisabledimg")]
		public string ToggleDisabledImg { get; set; }

		public DateTime DateStart
		{
			get
			{
				DateTime result = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
				return result.AddSeconds(Convert.ToDouble(TimeBegin)).ToLocalTime();
			}
		}

		public DateTime DateStop
		{
			get
			{
				// The stop is computed from Duration; TimeEnd is not read by this property.
				return DateStart.AddSeconds(Convert.ToDouble(Duration));
			}
		}
	}

	[XmlRoot("e2volume")]
	[Serializable]
	public class Volume
	{
		[XmlElement("e2result")]
		public string Result { get; set; }

		[XmlElement("e2resulttext")]
		public string ResultText { get; set; }

		[XmlElement("e2current")]
		public string Current { get; set; }

		[XmlElement("e2ismuted")]
		public string IsMuted { get; set; }

		public string Error { get; set; }

		public bool IsError
		{
			get
			{
				if (!string.IsNullOrEmpty(Error))
				{
					return true;
				}

				return false;
			}
		}
	}

	[XmlRoot("e2webifexternals")]
	[Serializable]
	public class WebIfExternal
	{
		[XmlElement("e2enigmaversion")]
		public List<WebifExternal> WebifExternals { get; set; }

		public string Error { get; set; }

		public bool IsError
		{
			get
			{
				if (!string.IsNullOrEmpty(Error))
				{
					return true;
				}

				return false;
			}
		}
	}

	[Serializable]
	public class WebifExternal
	{
		[XmlElement("e2path")]
		public string Path { get; set; }

		[XmlElement("e2name")]
		public string Name { get; set; }

		[XmlElement("e2externalversion")]
		public string ExternalVersion { get; set; }
	}
}


namespace ZapDreamBoxLibrary.Helper
{
	/// <summary>
	/// String-similarity helpers for matching channel names.
	/// </summary>
	public static class StringSimilarity
	{
		// Whitespace and dashes.
		private static readonly Regex StripChars = new Regex(@"[\s\-]+", RegexOptions.Compiled);

		// Country/quality suffixes (FR, BE, MU, HD, UHD, 4K, CH, +), only at the end of the name.
		private static readonly Regex StripSuffix = new Regex(@"(FR|BE|MU|HD|UHD|4K|CH|\+)\s*$", RegexOptions.Compiled | RegexOptions.IgnoreCase);

		/// <summary>
		/// Normalise a channel name: no whitespace or dashes, no diacritics,
		/// lower case, no trailing country/quality suffix.
		/// </summary>
		public static string NormalizeChannelName(string name)
		{
			// Order matters: spaces and dashes go first so the end-anchored suffix pattern sees
			// "france2hd" rather than "france 2 hd", giving "france2". Only one trailing suffix is
			// removed: "Canal+ FR" becomes "canal+", not "canal".
			if (string.IsNullOrEmpty(name)) return string.Empty;
			var stripped = StripChars.Replace(name, string.Empty);
			stripped = ZapDreamBox.Common.RemoveDiacritics(stripped, true).ToLowerInvariant();
			stripped = StripSuffix.Replace(stripped, string.Empty);
			// HTML entity left over from XMLTV feeds
			stripped = stripped.Replace("&amp;", "&");
			return stripped;
		}

		/// <summary>
		/// Jaro-Winkler similarity in the range [0, 1]. Higher = closer.
		/// </summary>
		public static double JaroWinkler(string s1, string s2)
		{
			if (string.IsNullOrEmpty(s1) || string.IsNullOrEmpty(s2)) return 0.0;
			if (s1.Equals(s2, StringComparison.OrdinalIgnoreCase)) return 1.0;

			var a = s1.ToLowerInvariant();
			var b = s2.ToLowerInvariant();
			var jaro = Jaro(a, b);
			// The common-prefix bonus only applies once the base Jaro similarity reaches 0.7.
			if (jaro < 0.7) return jaro;

			var prefix = 0;
			var maxPrefix = Math.Min(4, Math.Min(a.Length, b.Length));
			for (var i = 0; i < maxPrefix; i++)
			{
				if (a[i] != b[i]) break;
				prefix++;
			}

			return jaro + prefix * 0.1 * (1.0 - jaro);
		}

		/// <summary>
		/// Each character of a pairs with the first unused equal character of b within the window;
		/// transpositions are half the matched pairs that appear in a different order. For
		/// "martha"/"marhta": window 2, 6 matches, 2 out of order → t = 1, (1 + 1 + 5/6) / 3 ≈
		/// 0.944.
		/// </summary>
		private static double Jaro(string a, string b)
		{
			var la = a.Length;
			var lb = b.Length;
			if (la == 0 || lb == 0) return 0.0;

			// Window is half the longer length minus one, clamped at 0, so for strings of one or
			// two characters only the same position can match.
			var matchWindow = Math.Max(la, lb) / 2 - 1;
			if (matchWindow < 0) matchWindow = 0;

			var aMatched = new bool[la];
			var bMatched = new bool[lb];
			var matches = 0;

			for (var i = 0; i < la; i++)
			{
				var start = Math.Max(0, i - matchWindow);
				var end = Math.Min(i + matchWindow + 1, lb);
				for (var j = start; j < end; j++)
				{
					if (bMatched[j] || a[i] != b[j]) continue;
					aMatched[i] = true;
					bMatched[j] = true;
					matches++;
					break;
				}
			}

			if (matches == 0) return 0.0;

			var transpositions = 0.0;
			var k = 0;
			for (var i = 0; i < la; i++)
			{
				if (!aMatched[i]) continue;
				while (!bMatched[k]) k++;
				if (a[i] != b[k]) transpositions++;
				k++;
			}
			transpositions /= 2.0;

			return ((matches / (double)la) + (matches / (double)lb) + (matches - transpositions) / matches) / 3.0;
		}
	}

	/// <summary>
	/// Local file storage for the API key in the user's application data folder.
	/// </summary>
	public static class ApiKeyStore
	{
		private const string FolderName = "ZapDreamBox";
		private const string FileName = "apikey.dat";

		/// <summary>
		/// Creates the folder under the roaming application data path as a side effect, so Get and
		/// Exists may create it too.
		/// </summary>
		private static string GetFilePath()
		{
			var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), FolderName);
			if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);
			return Path.Combine(folder, FileName);
		}

		/// <summary>
		/// A missing file or any I/O error yields an empty string; stored text is trimmed on read.
		/// </summary>
		public static string Get()
		{
			try
			{
				var path = GetFilePath();
				if (!File.Exists(path)) return string.Empty;
				return File.ReadAllText(path, Encoding.UTF8).Trim();
			}
			catch
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Null or whitespace-only keys delete the file instead of writing it; all exceptions are
		/// swallowed, so callers cannot tell whether the key was stored.
		/// </summary>
		public static void Save(string apiKey)
		{
			try
			{
				var trimmed = (apiKey ?? string.Empty).Trim();
				if (trimmed.Length == 0)
				{
					Clear();
					return;
				}

				File.WriteAllText(GetFilePath(), trimmed, Encoding.UTF8);
			}
			catch
			{
				// ignore
			}
		}

		public static void Clear()
		{
			try
			{
				var path = GetFilePath();
				if (File.Exists(path)) File.Delete(path);
			}
			catch
			{
				// ignore
			}
		}

		/// <summary>
		/// True only for a file with non-zero length; a file holding only whitespace still returns
		/// true even though Get returns "" for it.
		/// </summary>
		public static bool Exists()
		{
			try
			{
				var path = GetFilePath();
				if (!File.Exists(path)) return false;
				return new FileInfo(path).Length > 0;
			}
			catch
			{
				return false;
			}
		}
	}
}
namespace ZapDreamBoxLibrary.Helper
{
	/// <summary>
	/// Thin wrapper over the process-wide MemoryCache.Default; entries use absolute expiry measured
	/// from insertion, not sliding expiry.
	/// </summary>
	public class Caching
	{
		private const int Minutes = 20;

		/// <summary>
		/// A null callback result is not cached, so the callback runs again on the next call. Two
		/// concurrent misses can both run it; the second Add then leaves the first value cached,
		/// but that caller still gets its own item.
		/// </summary>
		public static T GetOrSet<T>(string cacheKey, Func<T> getItemCallback) where T : class
		{
			var item = MemoryCache.Default.Get(cacheKey) as T;
			if (item == null)
			{
				item = getItemCallback();
				if (item != null)
				{
					MemoryCache.Default.Add(cacheKey, item, DateTime.Now.AddMinutes(Minutes),null);
				}
			}

			return item;
		}

		public static T Get<T>(string cacheKey) where T : class
		{
			return MemoryCache.Default.Get(cacheKey) as T;
		}

		/// <summary>
		/// MemoryCache.Add does not replace an existing entry, so to change a cached value call
		/// Remove first.
		/// </summary>
		public static void Set<T>(string cacheKey, T obj, int minutes = Minutes) where T : class
		{
			MemoryCache.Default.Add(cacheKey, obj, DateTime.Now.AddMinutes(minutes));
		}

		public static void Remove(string cacheKey)
		{
			MemoryCache.Default.Remove(cacheKey);
		}
	}
}
namespace ZapDreamBoxLibrary.Helper
{
	/// <summary>
	/// Both arguments must be ListViewItem or the cast throws; items order by ImageIndex ascending,
	/// so items with no image (-1) come first, then by text with numeric-aware comparison.
	/// </summary>
	public class ImageTextComparer : IComparer
	{
		private readonly NumberCaseInsensitiveComparer ObjectCompare;
		public ImageTextComparer()
		{
			ObjectCompare = new NumberCaseInsensitiveComparer();
		}

		public int Compare(object x, object y)
		{
			int iImage1, iImage2;
			var lvItem1 = (ListViewItem)x;
			iImage1 = lvItem1.ImageIndex;

			var lvItem2 = (ListViewItem)y;
			iImage2 = lvItem2.ImageIndex;

			if (iImage1 < iImage2)
			{
				return -1;
			}
			if (iImage1 == iImage2)
			{
				return ObjectCompare.Compare(lvItem1.Text, lvItem2.Text);
			}
			return 1;
		}
	}

	public class NumberCaseInsensitiveComparer : CaseInsensitiveComparer
	{
		/// <summary>
		/// This Compare hides rather than overrides the base method, so it runs only through a
		/// NumberCaseInsensitiveComparer-typed reference, as in ImageTextComparer. When both values
		/// are non-empty all-digit strings they compare as numbers, so "9" sorts before "10"; digit
		/// strings beyond Int32 range throw OverflowException.
		/// </summary>
		public int Compare(object x, object y)
		{
			if ((x.ToString() != String.Empty) && (y.ToString() != String.Empty))
				if ((x is String) && (IsWholeNumber((String)x)) && (y is String) && (IsWholeNumber((String)y)))
					return base.Compare(Convert.ToInt32(x), Convert.ToInt32(y));

			return base.Compare(x, y);
		}

		private bool IsWholeNumber(String strNumber)
		{
			// The pattern matches any non-digit, so a sign or decimal point makes the value
			// compare as text.
			var objNotWholePattern = new Regex("[^0-9]");
			return !objNotWholePattern.IsMatch(strNumber);
		}
	}
}
namespace ZapDreamBoxLibrary.Helper
{
	public class MyWebClient : WebClient
  {
    /// <summary>
    /// Gives each request a 30000 ms (30 s) timeout; WebRequest.Timeout applies to synchronous
    /// calls such as DownloadString.
    /// </summary>
    protected override WebRequest GetWebRequest(Uri uri)
    {
      var w = base.GetWebRequest(uri);
      w.Timeout = 30000;
      return w;
    }
  }
}
namespace ZapDreamBoxLibrary.DataObject
{
	/// <summary>
	/// Mapping between an Enigma2 service and its XMLTV channel.
	/// </summary>
	[Serializable]
	public class GuideTvChannelReference
	{
		/// <summary>
		/// XMLTV channel.
		/// </summary>
		public tvChannel XmlTvChannel { get; set; }

		/// <summary>
		/// Enigma2 service.
		/// </summary>
		public Service Service { get; set; }

		/// <summary>
		/// When true, this service is marked as not to be matched.
		/// </summary>
		public bool IsDontCare { get; set; }
	}

	/// <summary>
	/// Summary of how guide channel matching went.
	/// </summary>
	public class MatchingReport
	{
		/// <summary>
		/// Total Enigma2 services.
		/// </summary>
		public int TotalEnigma2Services { get; set; }

		/// <summary>
		/// Services matched exactly by name.
		/// </summary>
		public int MatchedExact { get; set; }

		/// <summary>
		/// Services matched by fuzzy name comparison.
		/// </summary>
		public int MatchedFuzzy { get; set; }

		/// <summary>
		/// Services matched through the mapping table.
		/// </summary>
		public int MatchedViaTable { get; set; }

		/// <summary>
		/// Services matched manually.
		/// </summary>
		public int MatchedManual { get; set; }

		/// <summary>
		/// Services marked as not to be matched.
		/// </summary>
		public int DontCare { get; set; }

		/// <summary>
		/// Services left unmapped.
		/// </summary>
		public int Orphaned { get; set; }

		/// <summary>
		/// Names of the services matched by fuzzy comparison.
		/// </summary>
		public List<string> FuzzyMatches { get; set; } = new List<string>();

		/// <summary>
		/// Names of the services left unmapped.
		/// </summary>
		public List<string> OrphanedNames { get; set; } = new List<string>();

		/// <summary>
		/// Sum of all matched buckets.
		/// </summary>
		public int TotalMatched => MatchedExact + MatchedFuzzy + MatchedViaTable + MatchedManual;

		/// <summary>
		/// One-line text summary of the matching outcome.
		/// </summary>
		/// <returns>A short text summary of the matching outcome.</returns>
		public string FormatSummary()
		{
			// Coverage truncates toward zero and is 0 when there are no services; for example, 7
			// matched of 9 gives 77%. DontCare and Orphaned are not part of TotalMatched.
			var percent = TotalEnigma2Services == 0 ? 0 : (int)(100.0 * TotalMatched / TotalEnigma2Services);
			return $"EPG matching report: {TotalEnigma2Services} services | " +
			       $"exact={MatchedExact}, fuzzy={MatchedFuzzy}, table={MatchedViaTable}, manual={MatchedManual} | " +
			       $"dontCare={DontCare}, orphaned={Orphaned} | coverage={percent}%";
		}
	}

	/// <summary>
	/// An XMLTV programme with the corresponding DreamBox channel reference.
	/// </summary>
	public class MyChannelMergeXmlTv
	{
		/// <summary>
		/// XMLTV programme.
		/// </summary>
		public tvProgramme XmlTvProgramme { get; set; }

		/// <summary>
		/// DreamBox channel reference.
		/// </summary>
		public GuideTvChannelReference DreamBoxChannel { get; set; }
	}

	/// <summary>
	/// Unknown channel reference.
	/// </summary>
	public class UnknownChannel
	{
		/// <summary>
		/// DreamBox channel name.
		/// </summary>
		public string DreamBoxChannel { get; set; }

		/// <summary>
		/// XmlTv channel name.
		/// </summary>
		public string XmlTvChannel { get; set; }
	}
}
