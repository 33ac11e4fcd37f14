/*
 * Maps the receiver's about reply onto plain objects for XmlSerializer: software versions, model,
 * LAN settings, disk and tuner details, and the current service with its PIDs. Every value is kept
 * as the element's text, so sizes, widths and PIDs stay strings. An absent element leaves its
 * property null.
 */
using System;
using System.Xml.Serialization;

namespace ZapDreamBoxLibrary
{
    [Serializable]
    public class About
    {
        [XmlElement("e2enigmaversion")]
        public string EnigmaVersion { get; set; }

        [XmlElement("e2imageversion")]
        public string ImageVersion { get; set; }

        [XmlElement("e2webifversion")]
        public string WebIfVersion { get; set; }

        [XmlElement("e2fpversion")]
        public string FpVersion { get; set; }

        [XmlElement("e2model")]
        public string Model { get; set; }

        [XmlElement("e2lanmac")]
        public string LanMac { get; set; }

        [XmlElement("e2landhcp")]
        public string LanDhcp { get; set; }

        [XmlElement("e2lanip")]
        public string LanIp { get; set; }

        [XmlElement("e2lanmask")]
        public string LanMask { get; set; }

        [XmlElement("e2langw")]
        public string LanGw { get; set; }

        /// <summary>
        /// A nested element whose model, capacity and free values are also plain text.
        /// </summary>
        [XmlElement("e2hddinfo")]
        public e2hddinfo HddInfo { get; set; }

        /// <summary>
        /// Holds one e2nim element, the name and type of a tuner.
        /// </summary>
        [XmlElement("e2tunerinfo")]
        public e2tunerinfo TunerInfo { get; set; }

        [XmlElement("e2servicename")]
        public string ServiceName { get; set; }

        [XmlElement("e2servicenamespace")]
        public string ServiceNameSpace { get; set; }

        [XmlElement("e2serviceaspect")]
        public string ServiceAspect { get; set; }

        [XmlElement("e2serviceprovider")]
        public string ServiceProvider { get; set; }

        [XmlElement("e2videowidth")]
        public string VideoWidth { get; set; }

        [XmlElement("e2videoheight")]
        public string VideoHeight { get; set; }

        [XmlElement("e2servicevideosize")]
        public string ServiceVideoSize { get; set; }

        [XmlElement("e2apid")]
        public string Apid { get; set; }

        [XmlElement("e2vpid")]
        public string Vpid { get; set; }

        [XmlElement("e2pcrpid")]
        public string Pcrpid { get; set; }

        [XmlElement("e2pmtpid")]
        public string Pmtpid { get; set; }

        [XmlElement("e2txtpid")]
        public string Txtpid { get; set; }

        [XmlElement("e2tsid")]
        public string Tsid { get; set; }

        [XmlElement("e2onid")]
        public string Onid { get; set; }

        [XmlElement("e2sid")]
        public string Sid { get; set; }
    }

    /// <summary>
    /// Disk details read from the children of e2hddinfo. Capacity and free keep whatever text and
    /// units the reply contains.
    /// </summary>
    [Serializable]
    public class e2hddinfo
    {
        [XmlElement("model")]
        public string Model { get; set; }

        [XmlElement("capacity")]
        public string Capacity { get; set; }

        [XmlElement("free")]
        public string Free { get; set; }
    }

    [Serializable]
    public class e2tunerinfo
    {
        [XmlElement("e2nim")]
        public e2nim Nim { get; set; }
    }

    /// <summary>
    /// One tuner of the box, as listed under e2tunerinfo.
    /// </summary>
    [Serializable]
    public class e2nim
    {
        [XmlElement("e2name")]
        public string Name { get; set; }

        [XmlElement("e2type")]
        public string Type { get; set; }
    }
}
