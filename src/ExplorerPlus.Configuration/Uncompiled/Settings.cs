using System;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
public class Settings
{

    private string defaultCategoryField;

    private bool confirmWhenDeletingItemsField;

    private bool confirmForChangesMadeField;

    private bool closeToTrayField;

    private bool minimizeToTrayField;

    private bool alwaysShowTrayIconField;

    private bool singleClickOnTrayToOpenField;

    private string booksFilterField;

    private string moviesFilterField;

    private string musicFilterField;

    private string gamesFilterField;

    private string amazonLocalesField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string DefaultCategory
    {
        get
        {
            return this.defaultCategoryField;
        }
        set
        {
            this.defaultCategoryField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public bool ConfirmWhenDeletingItems
    {
        get
        {
            return this.confirmWhenDeletingItemsField;
        }
        set
        {
            this.confirmWhenDeletingItemsField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public bool ConfirmForChangesMade
    {
        get
        {
            return this.confirmForChangesMadeField;
        }
        set
        {
            this.confirmForChangesMadeField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public bool CloseToTray
    {
        get
        {
            return this.closeToTrayField;
        }
        set
        {
            this.closeToTrayField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public bool MinimizeToTray
    {
        get
        {
            return this.minimizeToTrayField;
        }
        set
        {
            this.minimizeToTrayField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public bool AlwaysShowTrayIcon
    {
        get
        {
            return this.alwaysShowTrayIconField;
        }
        set
        {
            this.alwaysShowTrayIconField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public bool SingleClickOnTrayToOpen
    {
        get
        {
            return this.singleClickOnTrayToOpenField;
        }
        set
        {
            this.singleClickOnTrayToOpenField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string BooksFilter
    {
        get
        {
            return this.booksFilterField;
        }
        set
        {
            this.booksFilterField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string MoviesFilter
    {
        get
        {
            return this.moviesFilterField;
        }
        set
        {
            this.moviesFilterField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string MusicFilter
    {
        get
        {
            return this.musicFilterField;
        }
        set
        {
            this.musicFilterField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string GamesFilter
    {
        get
        {
            return this.gamesFilterField;
        }
        set
        {
            this.gamesFilterField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string AmazonLocales
    {
        get
        {
            return this.amazonLocalesField;
        }
        set
        {
            this.amazonLocalesField = value;
        }
    }
}
