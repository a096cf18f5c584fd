using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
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

    private bool advanceSearch;

    private bool autoSave;

    private string booksFilterField;

    private string moviesFilterField;

    private string musicFilterField;

    private string gamesFilterField;

    private string amazonLocalesField;

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string DefaultCategory
    {
        get { return this.defaultCategoryField; }
        set { this.defaultCategoryField = value; }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public bool ConfirmWhenDeletingItems
    {
        get { return this.confirmWhenDeletingItemsField; }
        set { this.confirmWhenDeletingItemsField = value; }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public bool ConfirmForChangesMade
    {
        get { return this.confirmForChangesMadeField; }
        set { this.confirmForChangesMadeField = value; }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public bool CloseToTray
    {
        get { return this.closeToTrayField; }
        set { this.closeToTrayField = value; }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public bool MinimizeToTray
    {
        get { return this.minimizeToTrayField; }
        set { this.minimizeToTrayField = value; }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public bool AlwaysShowTrayIcon
    {
        get { return this.alwaysShowTrayIconField; }
        set { this.alwaysShowTrayIconField = value; }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public bool SingleClickOnTrayToOpen
    {
        get { return this.singleClickOnTrayToOpenField; }
        set { this.singleClickOnTrayToOpenField = value; }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string BooksFilter
    {
        get { return this.booksFilterField; }
        set { this.booksFilterField = value; }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string MoviesFilter
    {
        get { return this.moviesFilterField; }
        set { this.moviesFilterField = value; }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string MusicFilter
    {
        get { return this.musicFilterField; }
        set { this.musicFilterField = value; }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string GamesFilter
    {
        get { return this.gamesFilterField; }
        set { this.gamesFilterField = value; }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string AmazonLocales
    {
        get { return this.amazonLocalesField; }
        set { this.amazonLocalesField = value; }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public bool AdvancedSearch
    {
        get { return this.advanceSearch; }
        set { this.advanceSearch = value; }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public bool AutoSave
    {
        get { return this.autoSave; }
        set { this.autoSave = value; }
    }
}
