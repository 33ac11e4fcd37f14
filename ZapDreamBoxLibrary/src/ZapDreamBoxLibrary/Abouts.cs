/*
 * Root wrapper for the e2abouts reply holding one e2about. IsError is true when Error holds any
 * non-empty text.
 */
using System;
using System.Xml.Serialization;

namespace ZapDreamBoxLibrary
{
    [System.Xml.Serialization.XmlRootAttribute("e2abouts")]
    [Serializable()]
    public class Abouts
    {
        [XmlElement("e2about")]
        public About About { get; set; }

        public bool IsError
        {
            get
            {
                if (!string.IsNullOrEmpty(Error))
                    return true;
                else
                    return false;
            }
        }

        public string Error { get; set; }
    }
}
