using System;
using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class tvProgramme {
    
    private string titleField;
    
    private string subtitleField;
    
    private tvProgrammeDesc descField;
    
    private tvProgrammeCredits creditsField;
    
    private string dateField;

    private bool dateFieldSpecified;

    private string[] categoryField;

    private tvProgrammeIcon iconField;

    private tvProgrammeEpisodenum episodenumField;

    private tvProgrammeVideo videoField;

    private tvProgrammeRating ratingField;

    private tvStarRating[] starRatingField;

    private string startField;

    private string stopField;

    private string channelField;

    public string url { get; set; }

    public string title {
        get {
            return this.titleField;
        }
        set {
            this.titleField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("sub-title")]
    public string subtitle {
        get {
            return this.subtitleField;
        }
        set {
            this.subtitleField = value;
        }
    }
    
    public tvProgrammeDesc desc {
        get {
            return this.descField;
        }
        set {
            this.descField = value;
        }
    }
    
    public tvProgrammeCredits credits {
        get {
            return this.creditsField;
        }
        set {
            this.creditsField = value;
        }
    }
    
    public string date {
        get {
            return this.dateField;
        }
        set {
            this.dateField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool dateSpecified {
        get {
            return this.dateFieldSpecified;
        }
        set {
            this.dateFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("category")]
    public string[] category {
        get {
            return this.categoryField;
        }
        set {
            this.categoryField = value;
        }
    }
    
    public tvProgrammeIcon icon {
        get {
            return this.iconField;
        }
        set {
            this.iconField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("episode-num")]
    public tvProgrammeEpisodenum episodenum {
        get {
            return this.episodenumField;
        }
        set {
            this.episodenumField = value;
        }
    }
    
    public tvProgrammeVideo video {
        get {
            return this.videoField;
        }
        set {
            this.videoField = value;
        }
    }
    
    public tvProgrammeRating rating {
        get {
            return this.ratingField;
        }
        set {
            this.ratingField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("star-rating")]
    public tvStarRating[] starRating {
        get {
            return this.starRatingField;
        }
        set {
            this.starRatingField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string start
    {
        get
        {
            return this.startField;
        }
        set
        {
            this.startField = value;
        }
    }

    public DateTime StartDate
    {
        get
        {
            return this.ParseDateWithOffset(this.startField);
        }
    }

    public DateTime StopDate
    {
        get
        {
            return this.ParseDateWithOffset(this.stopField);
        }
    }

    private DateTime ParseDateWithOffset(string dateTimeString)
    {
        DateTime result;
        DateTime.TryParseExact(dateTimeString.Substring(0, 14) + " " + dateTimeString.Substring(15, 3) + ":" + dateTimeString.Substring(18, 2), "yyyyMMddHHmmss zzz", null, System.Globalization.DateTimeStyles.None, out result);
        return result;
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string stop {
        get {
            return this.stopField;
        }
        set {
            this.stopField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string channel {
        get {
            return this.channelField;
        }
        set {
            this.channelField = value;
        }
    }

    public bool IsPartOfUserCategory { get; set; }

}
