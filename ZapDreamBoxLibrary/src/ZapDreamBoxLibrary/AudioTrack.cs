/*
 * XmlSerializer mapping of the audio track reply: the e2audiotracklist root holds repeated
 * e2audiotrack elements, each with description, id, PID and active flag as text.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ZapDreamBoxLibrary
{
    [Serializable]
    [System.Xml.Serialization.XmlRootAttribute("e2audiotracklist")]
    public class AudioTrackList
    {
        [XmlElement("e2audiotrack")]
        public List<AudioTrack> AudioTracks { get; set; }

        /// <summary>
        /// Error has no XmlElement name, so it maps to an element named Error. IsError is true for
        /// any non-empty text.
        /// </summary>
        public string Error { get; set; }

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
    }

    [Serializable]
    public class AudioTrack
    {
        [XmlElement("e2audiotrackdescription")]
        public string Description { get; set; }

        [XmlElement("e2audiotrackid")]
        public string Id { get; set; }

        [XmlElement("e2audiotrackpid")]
        public string Pid { get; set; }

        /// <summary>
        /// Active is the element's text, not a bool, so callers compare it as a string.
        /// </summary>
        [XmlElement("e2audiotrackactive")]
        public string Active { get; set; }
    }
}
