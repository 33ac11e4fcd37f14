using System;
using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class tv {

    private tvChannel[] channelField;

    private tvProgramme[] programmeField;

    [System.Xml.Serialization.XmlElementAttribute("channel")]
    public tvChannel[] channel {
        get {
            return this.channelField;
        }
        set {
            this.channelField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("programme")]
    public tvProgramme[] programme {
        get {
            return this.programmeField;
        }
        set {
            this.programmeField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class tvChannel {

    private string displaynameField;

    private tvProgrammeIcon iconField;

    private string idField;

    [System.Xml.Serialization.XmlElementAttribute("display-name")]
    public string displayname {
        get {
            return this.displaynameField;
        }
        set {
            this.displaynameField = value;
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

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }

    /// <summary>
    /// Set by the guide when the user marks a receiver channel as not in the guide; kept in the
    /// guide's JSON files, never read from XMLTV.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool DontCare { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class tvProgrammeDesc {

    private string valueField;

    [System.Xml.Serialization.XmlTextAttribute()]
    public string Value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class tvProgrammeCredits {

    private string[] itemsField;

    private ItemsChoiceType[] itemsElementNameField;

    [System.Xml.Serialization.XmlElementAttribute("actor", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("adapter", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("commentator", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("composer", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("director", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("editor", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("guest", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("presenter", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("producer", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("writer", typeof(string))]
    [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
    public string[] Items {
        get {
            return this.itemsField;
        }
        set {
            this.itemsField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ItemsChoiceType[] ItemsElementName {
        get {
            return this.itemsElementNameField;
        }
        set {
            this.itemsElementNameField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum ItemsChoiceType {

    actor,

    adapter,

    commentator,

    composer,

    director,

    editor,

    guest,

    presenter,

    producer,

    writer,
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class tvProgrammeIcon {

    private string srcField;

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string src {
        get {
            return this.srcField;
        }
        set {
            this.srcField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class tvProgrammeEpisodenum {
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class tvProgrammeVideo {
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class tvProgrammeRating {

    private string valueField;

    public string value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class tvStarRating {

    private string valueField;

    private string systemField;

    private string votesField;

    public string value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string system {
        get {
            return this.systemField;
        }
        set {
            this.systemField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string votes {
        get {
            return this.votesField;
        }
        set {
            this.votesField = value;
        }
    }
}
