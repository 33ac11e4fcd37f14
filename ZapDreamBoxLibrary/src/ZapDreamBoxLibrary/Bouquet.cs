/*
 * A bouquet is a named, referenced group of channels. BouquetList is a list of bouquets with an
 * error flag and message.
 */
using System.Collections.Generic;

namespace ZapDreamBoxLibrary
{
    public class BouquetList : List<Bouquet>
    {
        public bool IsError { get; set; }
        public string Message { get; set; }
    }

    public class Bouquet
    {
        public string Reference { get; set; }
        public string Name { get; set; }
        public ServiceList Channels { get; set; }
    }
}
