/*
 * Loads a language's translation texts from an XML file next to the application into a list. Texts
 * are then looked up by numeric id and language, which is either passed in or taken from the saved
 * Language setting. The language name used to load is stored on every entry, so a lookup must pass
 * that same name, optionally followed by a '-' suffix that is cut off.
 */
using System.Collections.Generic;
using System.IO;

namespace ZapDreamBox
{
    public class ComboBoxItem
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public ZapDreamBoxLibrary.Service Service { get; set; }
        public tvChannel XmlTvChannel { get; set; }
        public bool IsRoot { get; set; }
    }

    public class TranslateTool
    {
        public static Translations GetTranslations(string language)
        {
            if (string.IsNullOrEmpty(language)) language = "English";
            Translations txtList = new Translations();
            string resFile = null;
            // The file beside the executable wins over the one in the Language subfolder. With
            // neither file present, an empty list is returned rather than null.
            if (File.Exists(Path.Combine(Common.GetStartupPath(), "Language." + language + ".xml")))
            {
                resFile = Path.Combine(Common.GetStartupPath(), "Language." + language + ".xml");
            }
            else if(File.Exists(Path.Combine(Common.GetStartupPath(), "Language/Language." + language + ".xml")))
            {
                resFile = Path.Combine(Common.GetStartupPath(), "Language/Language." + language + ".xml");
            }
            if (!string.IsNullOrEmpty(resFile))
            {
                System.Data.DataSet dataSet = new System.Data.DataSet();
                dataSet.ReadXml(resFile);
                // Only the first table is read. The unboxing casts need each row's Id to be an
                // Int32 and its Text a string; otherwise they throw InvalidCastException.
                if (dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
                {
                    foreach (System.Data.DataRow rowTrans in dataSet.Tables[0].Rows)
                    {
                        var trans = new Translation();
                        trans.Id = (int)rowTrans["Id"];
                        trans.Lang = language;
                        trans.Text = (string)rowTrans["Text"];
                        txtList.Add(trans);
                    }
                }
                dataSet.Dispose();
            }
            return txtList;
        }
    }

    public class Translations : List<Translation>
    {
        public string this[int id, string lang]
        {
            get
            {
                // Everything from the first '-' is dropped, so "en-US" matches entries stored as
                // "en", and a name without '-' is used whole; a null lang throws. The scan is
                // linear: the first entry with the same id and language wins, and null is returned
                // if none matches.
                string langEn = lang.Substring(0, lang.IndexOf('-') == -1 ? lang.Length : lang.IndexOf('-'));

                foreach (Translation translation in this)
                {
                    if (translation.Id == id && translation.Lang.CompareTo(langEn) == 0) return translation.Text;
                }

                return null;

            }
        }
        public string this[int id]
        {
            get
            {
                // Same lookup as the two-argument indexer, with the language read from the saved
                // settings on every call.
                string langEn = ZapEnigma2.Properties.Settings.Default.Language;
                langEn = langEn.Substring(0, langEn.IndexOf('-') == -1 ? langEn.Length : langEn.IndexOf('-'));

                foreach (Translation translation in this)
                {
                    if (translation.Id == id && translation.Lang.CompareTo(langEn) == 0) return translation.Text;
                }

                return null;

            }
        }
    }

    public class Translation
    {
        public string Text { get; set; }
        public int Id { get; set; }
        public string Lang { get; set; }
    }
}
