/*
 * Describes a channel with its bouquet, current programme title, file, size and logo names, and
 * flattens a list of channels into a DataSet with one table.
 */
using System.Collections.Generic;
using System.Data;
using ZapDreamBox;

namespace ZapDreamBoxLibrary
{
    public class Enigma2Channel
    {
        public string Name { get; set; }
        public string Reference { get; set; }
        public string ProgramTitle { get; set; }
        public string BouquetName { get; set; }
        public string FileName { get; set; }
        public long Size { get; set; }
        public string SizeString { get; set; }
        public string LogoFileName { get; set; }
        public string LogoName { get; set; }

        /// <summary>
        /// Gives the same result as Common.GetLogoChannel. It uses no instance state, so it
        /// normalises the name passed in, not this channel's Name.
        /// </summary>
        public string GetLogoChannel(string name)
        {
            return Common.RemoveDiacritics(name, true).ToLower();
        }
    }

    public class Enigma2Channels : List<Enigma2Channel>
    {
        /// <summary>
        /// Each read builds a new DataSet with one table, "Data", holding four text columns. Rows
        /// are filled by position, so the column order and the index assignments must change
        /// together. ProgramTitle goes into the Title column. Size, FileName and the logo fields
        /// are not exported. An empty list gives a table with no rows.
        /// </summary>
        public DataSet ToDataSet
        {
            get
            {
                DataSet dataSetResult = new DataSet();
                var dt = new DataTable("Data");
                dt.Columns.Add("Name");
                dt.Columns.Add("BouquetName");
                dt.Columns.Add("Reference");
                dt.Columns.Add("Title");
                dataSetResult.Tables.Add(dt);

                foreach (var enigma2Channel in this)
                {
                    DataRow dataRow = dataSetResult.Tables[0].NewRow();
                    dataRow[0] = enigma2Channel.Name;
                    dataRow[1] = enigma2Channel.BouquetName;
                    dataRow[2] = enigma2Channel.Reference;
                    dataRow[3] = enigma2Channel.ProgramTitle;
                    dataSetResult.Tables[0].Rows.Add(dataRow);
                }

                return dataSetResult;
            }
        }
    }
}
