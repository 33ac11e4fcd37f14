/*
 * Holds an e2eventlist answer from the receiver; when a call fails, Enigma2BusinessLogic sets
 * Error instead, and IsError is true whenever Error is neither null nor empty.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ZapDreamBoxLibrary
{
    [XmlRoot("e2eventlist")]
    [Serializable]
    public class EventList
    {
        [XmlElement("e2event")]
        public List<Event> Events { get; set; }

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
}
