/*
 * Carries one EPG event as numeric start and duration with titles, descriptions and a reference,
 * and also as DateTime Start and Stop with channel, URL and rating text. EPGS is a plain list of
 * these events.
 */
using System;
using System.Collections.Generic;

namespace ZapDreamBoxLibrary
{
    public class EPG
    {
        public string EventId { get; set; }
        /// <summary>
        /// Nothing in the class keeps EventStart and EventDuration in step with Start and Stop.
        /// </summary>
        public long EventStart { get; set; }
        public long EventDuration { get; set; }
        public string EventTitle { get; set; }
        public string EventDescription { get; set; }
        public string EventDescriptionExtended { get; set; }
        public string EventReference { get; set; }
        public string EventName { get; set; }
        public string EventTitleExtended { get; set; }
        public DateTime Start { get; set; }
        public DateTime Stop { get; set; }
        public string Url { get; set; }
        public string Channel { get; set; }
        public string Star { get; set; }
        public bool IsZapGuideTv { get; set; }
    }

    public class EPGS : List<EPG>
    {
    }
}
