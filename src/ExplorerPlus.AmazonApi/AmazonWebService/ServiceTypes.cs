// Types of the product web service's SOAP contract that AWSECommerceServicePortType and its
// client name. Only the members that this program reads or sets are declared; the types of
// operations that nothing calls stay empty.
using System.ServiceModel;
using System.Xml.Serialization;

namespace ExplorerPlus.AmazonApi.AmazonWebService
{
    /// <summary>
    /// Holds the one XML namespace that every message body member and every XmlType and XmlRoot in
    /// this file refers to, so request elements are written in it and response elements are matched
    /// against it.
    /// </summary>
    static class Ns
    {
        /// <summary>
        /// Changing this constant moves every type below at once; response elements in any other
        /// namespace are not matched by the serializer, so the members meant to receive them stay
        /// null.
        /// </summary>
        internal const string Uri = "http://webservices.amazon.com/AWSECommerceService/2009-11-01";
    }

    [MessageContract(IsWrapped = false)]
    public partial class HelpRequest1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public Help Help; }
    [MessageContract(IsWrapped = false)]
    public partial class HelpResponse1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public HelpResponse HelpResponse; }

    [MessageContract(IsWrapped = false)]
    public partial class ItemSearchRequest1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public ItemSearch ItemSearch; }
    [MessageContract(IsWrapped = false)]
    public partial class ItemSearchResponse1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public ItemSearchResponse ItemSearchResponse; }

    [MessageContract(IsWrapped = false)]
    public partial class ItemLookupRequest1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public ItemLookup ItemLookup; }
    [MessageContract(IsWrapped = false)]
    public partial class ItemLookupResponse1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public ItemLookupResponse ItemLookupResponse; }

    [MessageContract(IsWrapped = false)]
    public partial class BrowseNodeLookupRequest1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public BrowseNodeLookup BrowseNodeLookup; }
    [MessageContract(IsWrapped = false)]
    public partial class BrowseNodeLookupResponse1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public BrowseNodeLookupResponse BrowseNodeLookupResponse; }

    [MessageContract(IsWrapped = false)]
    public partial class ListSearchRequest1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public ListSearch ListSearch; }
    [MessageContract(IsWrapped = false)]
    public partial class ListSearchResponse1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public ListSearchResponse ListSearchResponse; }

    [MessageContract(IsWrapped = false)]
    public partial class ListLookupRequest1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public ListLookup ListLookup; }
    [MessageContract(IsWrapped = false)]
    public partial class ListLookupResponse1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public ListLookupResponse ListLookupResponse; }

    [MessageContract(IsWrapped = false)]
    public partial class CustomerContentSearchRequest1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public CustomerContentSearch CustomerContentSearch; }
    [MessageContract(IsWrapped = false)]
    public partial class CustomerContentSearchResponse1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public CustomerContentSearchResponse CustomerContentSearchResponse; }

    [MessageContract(IsWrapped = false)]
    public partial class CustomerContentLookupRequest1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public CustomerContentLookup CustomerContentLookup; }
    [MessageContract(IsWrapped = false)]
    public partial class CustomerContentLookupResponse1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public CustomerContentLookupResponse CustomerContentLookupResponse; }

    [MessageContract(IsWrapped = false)]
    public partial class SimilarityLookupRequest1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public SimilarityLookup SimilarityLookup; }
    [MessageContract(IsWrapped = false)]
    public partial class SimilarityLookupResponse1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public SimilarityLookupResponse SimilarityLookupResponse; }

    [MessageContract(IsWrapped = false)]
    public partial class SellerLookupRequest1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public SellerLookup SellerLookup; }
    [MessageContract(IsWrapped = false)]
    public partial class SellerLookupResponse1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public SellerLookupResponse SellerLookupResponse; }

    [MessageContract(IsWrapped = false)]
    public partial class CartGetRequest1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public CartGet CartGet; }
    [MessageContract(IsWrapped = false)]
    public partial class CartGetResponse1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public CartGetResponse CartGetResponse; }

    [MessageContract(IsWrapped = false)]
    public partial class CartAddRequest1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public CartAdd CartAdd; }
    [MessageContract(IsWrapped = false)]
    public partial class CartAddResponse1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public CartAddResponse CartAddResponse; }

    [MessageContract(IsWrapped = false)]
    public partial class CartCreateRequest1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public CartCreate CartCreate; }
    [MessageContract(IsWrapped = false)]
    public partial class CartCreateResponse1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public CartCreateResponse CartCreateResponse; }

    [MessageContract(IsWrapped = false)]
    public partial class CartModifyRequest1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public CartModify CartModify; }
    [MessageContract(IsWrapped = false)]
    public partial class CartModifyResponse1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public CartModifyResponse CartModifyResponse; }

    [MessageContract(IsWrapped = false)]
    public partial class CartClearRequest1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public CartClear CartClear; }
    [MessageContract(IsWrapped = false)]
    public partial class CartClearResponse1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public CartClearResponse CartClearResponse; }

    [MessageContract(IsWrapped = false)]
    public partial class TransactionLookupRequest1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public TransactionLookup TransactionLookup; }
    [MessageContract(IsWrapped = false)]
    public partial class TransactionLookupResponse1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public TransactionLookupResponse TransactionLookupResponse; }

    [MessageContract(IsWrapped = false)]
    public partial class SellerListingSearchRequest1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public SellerListingSearch SellerListingSearch; }
    [MessageContract(IsWrapped = false)]
    public partial class SellerListingSearchResponse1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public SellerListingSearchResponse SellerListingSearchResponse; }

    [MessageContract(IsWrapped = false)]
    public partial class SellerListingLookupRequest1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public SellerListingLookup SellerListingLookup; }
    [MessageContract(IsWrapped = false)]
    public partial class SellerListingLookupResponse1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public SellerListingLookupResponse SellerListingLookupResponse; }

    [MessageContract(IsWrapped = false)]
    public partial class TagLookupRequest1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public TagLookup TagLookup; }
    [MessageContract(IsWrapped = false)]
    public partial class TagLookupResponse1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public TagLookupResponse TagLookupResponse; }

    [MessageContract(IsWrapped = false)]
    public partial class VehicleSearchRequest1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public VehicleSearch VehicleSearch; }
    [MessageContract(IsWrapped = false)]
    public partial class VehicleSearchResponse1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public VehicleSearchResponse VehicleSearchResponse; }

    [MessageContract(IsWrapped = false)]
    public partial class VehiclePartSearchRequest1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public VehiclePartSearch VehiclePartSearch; }
    [MessageContract(IsWrapped = false)]
    public partial class VehiclePartSearchResponse1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public VehiclePartSearchResponse VehiclePartSearchResponse; }

    [MessageContract(IsWrapped = false)]
    public partial class VehiclePartLookupRequest1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public VehiclePartLookup VehiclePartLookup; }
    [MessageContract(IsWrapped = false)]
    public partial class VehiclePartLookupResponse1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public VehiclePartLookupResponse VehiclePartLookupResponse; }

    [MessageContract(IsWrapped = false)]
    public partial class MultiOperationRequest { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public MultiOperation MultiOperation; }
    [MessageContract(IsWrapped = false)]
    public partial class MultiOperationResponse1 { [MessageBodyMember(Namespace = Ns.Uri, Order = 0)] public MultiOperationResponse MultiOperationResponse; }

    public partial class Help { }
    public partial class HelpResponse { }
    public partial class BrowseNodeLookup { }
    public partial class BrowseNodeLookupResponse { }
    public partial class ListSearch { }
    public partial class ListSearchResponse { }
    public partial class ListLookup { }
    public partial class ListLookupResponse { }
    public partial class CustomerContentSearch { }
    public partial class CustomerContentSearchResponse { }
    public partial class CustomerContentLookup { }
    public partial class CustomerContentLookupResponse { }
    public partial class SimilarityLookup { }
    public partial class SimilarityLookupResponse { }
    public partial class SellerLookup { }
    public partial class SellerLookupResponse { }
    public partial class CartGet { }
    public partial class CartGetResponse { }
    public partial class CartAdd { }
    public partial class CartAddResponse { }
    public partial class CartCreate { }
    public partial class CartCreateResponse { }
    public partial class CartModify { }
    public partial class CartModifyResponse { }
    public partial class CartClear { }
    public partial class CartClearResponse { }
    public partial class TransactionLookup { }
    public partial class TransactionLookupResponse { }
    public partial class SellerListingSearch { }
    public partial class SellerListingSearchResponse { }
    public partial class SellerListingLookup { }
    public partial class SellerListingLookupResponse { }
    public partial class TagLookup { }
    public partial class TagLookupResponse { }
    public partial class VehicleSearch { }
    public partial class VehicleSearchResponse { }
    public partial class VehiclePartSearch { }
    public partial class VehiclePartSearchResponse { }
    public partial class VehiclePartLookup { }
    public partial class VehiclePartLookupResponse { }
    public partial class MultiOperation { }
    public partial class MultiOperationResponse { }
    /// <summary>
    /// Like the empty operation types above, these three have no members; unlike the types below
    /// they carry no XmlType attribute, so they fall in the serializer's default namespace rather
    /// than Ns.Uri.
    /// </summary>
    public class Property { }
    public class VariationAttribute { }
    public class TransactionItem { }

    /// <summary>
    /// Single body member of ItemSearchRequest1, which is unwrapped, so this element sits directly
    /// in the SOAP body; XmlRoot gives it Ns.Uri when it is serialized as a top-level element, and
    /// XmlType does so when it is nested.
    /// </summary>
    [XmlType(Namespace = Ns.Uri)]
    [XmlRoot(Namespace = Ns.Uri)]
    public class ItemSearch
    {
        /// <summary>
        /// Written as a child element ahead of the requests, because the serializer follows
        /// declaration order; nothing in this type checks or fills it.
        /// </summary>
        public string AWSAccessKeyId;
        /// <summary>
        /// XmlElement makes each array entry a repeated Request element directly under ItemSearch
        /// with no wrapping array element, so one call can carry several searches; a null array
        /// writes no Request element at all.
        /// </summary>
        [XmlElement("Request")]
        public ItemSearchRequest[] Request;
    }

    /// <summary>
    /// Same shape as ItemSearch but the body of ItemLookupRequest1, so a caller fills the key and
    /// one or more requests in the same way.
    /// </summary>
    [XmlType(Namespace = Ns.Uri)]
    [XmlRoot(Namespace = Ns.Uri)]
    public class ItemLookup
    {
        /// <summary>
        /// Written before the requests, as in ItemSearch.
        /// </summary>
        public string AWSAccessKeyId;
        /// <summary>
        /// Repeated Request elements with no wrapper, one per array entry.
        /// </summary>
        [XmlElement("Request")]
        public ItemLookupRequest[] Request;
    }

    /// <summary>
    /// One search; every member is a string or string array, so values go out exactly as set, and a
    /// member left null is left out of the XML rather than sent empty.
    /// </summary>
    [XmlType(Namespace = Ns.Uri)]
    public class ItemSearchRequest
    {
        /// <summary>
        /// Kept as text, so no number formatting is applied on the way out.
        /// </summary>
        public string Count;
        public string Keywords;
        /// <summary>
        /// Each entry becomes its own ResponseGroup element; two entries give two elements side by
        /// side.
        /// </summary>
        [XmlElement("ResponseGroup")]
        public string[] ResponseGroup;
        /// <summary>
        /// Sent as written; a null value leaves the element out.
        /// </summary>
        public string SearchIndex;
    }

    /// <summary>
    /// One lookup; the members are written in the order declared, so IdType precedes the ItemId
    /// elements.
    /// </summary>
    [XmlType(Namespace = Ns.Uri)]
    public class ItemLookupRequest
    {
        /// <summary>
        /// Tells the service how to read the ItemId values that follow it.
        /// </summary>
        public ItemLookupRequestIdType IdType;
        /// <summary>
        /// Each entry becomes its own ItemId element, so one request can name several items.
        /// </summary>
        [XmlElement("ItemId")]
        public string[] ItemId;
        /// <summary>
        /// Repeated ResponseGroup elements, one per entry, as in ItemSearchRequest.
        /// </summary>
        [XmlElement("ResponseGroup")]
        public string[] ResponseGroup;
    }

    /// <summary>
    /// Body type of ItemSearchResponse1; XmlRoot and XmlType both put it in Ns.Uri, so the body's
    /// child element must carry that namespace to be read into this type.
    /// </summary>
    [XmlType(Namespace = Ns.Uri)]
    [XmlRoot(Namespace = Ns.Uri)]
    public class ItemSearchResponse
    {
        /// <summary>
        /// Each Items element of the response becomes one array entry, with no wrapping element
        /// around them.
        /// </summary>
        [XmlElement("Items")]
        public Items[] Items;
    }

    /// <summary>
    /// Same shape as ItemSearchResponse, so code that walks Items and Item can handle a search
    /// result and a lookup result alike.
    /// </summary>
    [XmlType(Namespace = Ns.Uri)]
    [XmlRoot(Namespace = Ns.Uri)]
    public class ItemLookupResponse
    {
        /// <summary>
        /// Repeated Items elements with no wrapper, as in ItemSearchResponse.
        /// </summary>
        [XmlElement("Items")]
        public Items[] Items;
    }

    /// <summary>
    /// Groups the Item elements of one result set.
    /// </summary>
    [XmlType(Namespace = Ns.Uri)]
    public class Items
    {
        /// <summary>
        /// Each Item element directly under Items becomes one entry.
        /// </summary>
        [XmlElement("Item")]
        public Item[] Item;
    }

    /// <summary>
    /// One product of a result; each member is filled from the child element of the same name, and
    /// members whose element is absent keep their default, null for every reference type here.
    /// </summary>
    [XmlType(Namespace = Ns.Uri)]
    public class Item
    {
        /// <summary>
        /// Kept as the service's text; nothing here parses it.
        /// </summary>
        public string ASIN;
        public string DetailPageURL;
        /// <summary>
        /// A string rather than a number, so an absent or non-numeric rank cannot make
        /// deserialization fail.
        /// </summary>
        public string SalesRank;
        /// <summary>
        /// Image carries only a URL; the small and large forms come from separate elements.
        /// </summary>
        public Image SmallImage;
        public Image LargeImage;
        public ItemAttributes ItemAttributes;
        public CustomerReviews CustomerReviews;
        /// <summary>
        /// With XmlArrayItem and no XmlElement, the array is read from a wrapping EditorialReviews
        /// element holding EditorialReview children; IsNullable false means null entries are left
        /// out when written instead of being sent as nil elements.
        /// </summary>
        [XmlArrayItem("EditorialReview", IsNullable = false)]
        public EditorialReview[] EditorialReviews;
        /// <summary>
        /// A wrapper class instead of XmlArrayItem: the BrowseNodes element maps to this object,
        /// and its BrowseNode children fill its array.
        /// </summary>
        public BrowseNodes BrowseNodes;
        /// <summary>
        /// Read from a Tracks element holding Disc children, each Disc then holding Track elements,
        /// so the track list is two levels deep: discs, then tracks within each disc.
        /// </summary>
        [XmlArrayItem("Disc", IsNullable = false)]
        public TracksDisc[] Tracks;
    }

    /// <summary>
    /// Attributes of several kinds of product in one type; an item fills only the members whose
    /// elements its response carries, and the rest stay null.
    /// </summary>
    [XmlType(Namespace = Ns.Uri)]
    public class ItemAttributes
    {
        /// <summary>
        /// Repeated Actor elements, one entry each; the same pattern holds for Artist, Author,
        /// Director and Feature.
        /// </summary>
        [XmlElement("Actor")]
        public string[] Actor;
        [XmlElement("Artist")]
        public string[] Artist;
        /// <summary>
        /// Text rating, left unparsed.
        /// </summary>
        public string AudienceRating;
        [XmlElement("Author")]
        public string[] Author;
        public string Binding;
        /// <summary>
        /// Repeated Creator elements; unlike Artist or Author, each entry also carries the
        /// creator's role.
        /// </summary>
        [XmlElement("Creator")]
        public ItemAttributesCreator[] Creator;
        [XmlElement("Director")]
        public string[] Director;
        /// <summary>
        /// Edition, ESRBAgeRating, HardwarePlatform and ISBN are all kept as plain text.
        /// </summary>
        public string Edition;
        public string ESRBAgeRating;
        [XmlElement("Feature")]
        public string[] Feature;
        public string HardwarePlatform;
        public string ISBN;
        /// <summary>
        /// Read as a Price, of which only the formatted text is kept.
        /// </summary>
        public Price ListPrice;
        public string Manufacturer;
        /// <summary>
        /// Counts are kept as strings, so a missing or odd value does not break deserialization.
        /// </summary>
        public string NumberOfDiscs;
        public string NumberOfPages;
        /// <summary>
        /// Dates are kept as the service's text; no date parsing happens here.
        /// </summary>
        public string OriginalReleaseDate;
        public string PublicationDate;
        public string Publisher;
        public string ReleaseDate;
        /// <summary>
        /// Read as a decimal together with its unit, unlike the string counts above.
        /// </summary>
        public DecimalWithUnits RunningTime;
        public string Title;
    }

    /// <summary>
    /// Maps an element such as &lt;Creator Role="Producer"&gt;X&lt;/Creator&gt; to Role "Producer"
    /// and Value "X": the attribute goes to Role and the element text to Value.
    /// </summary>
    [XmlType(Namespace = Ns.Uri)]
    public class ItemAttributesCreator
    {
        [XmlAttribute]
        public string Role;
        [XmlText]
        public string Value;
    }

    /// <summary>
    /// For &lt;RunningTime Units="minutes"&gt;47&lt;/RunningTime&gt;, Units becomes "minutes" and
    /// Value 47; element text that is not a valid decimal makes deserialization throw.
    /// </summary>
    [XmlType(Namespace = Ns.Uri)]
    public class DecimalWithUnits
    {
        [XmlAttribute]
        public string Units;
        [XmlText]
        public decimal Value;
    }

    /// <summary>
    /// Only FormattedPrice is declared, so any other child of the price element is not read.
    /// </summary>
    [XmlType(Namespace = Ns.Uri)]
    public class Price
    {
        public string FormattedPrice;
    }

    /// <summary>
    /// Only the image's URL is kept.
    /// </summary>
    [XmlType(Namespace = Ns.Uri)]
    public class Image
    {
        public string URL;
    }

    /// <summary>
    /// A missing AverageRating element leaves 0, the decimal default, while a non-numeric one makes
    /// deserialization throw; TotalReviews is text and cannot fail that way.
    /// </summary>
    [XmlType(Namespace = Ns.Uri)]
    public class CustomerReviews
    {
        public decimal AverageRating;
        public string TotalReviews;
    }

    /// <summary>
    /// Source and Content are both read as plain text.
    /// </summary>
    [XmlType(Namespace = Ns.Uri)]
    public class EditorialReview
    {
        public string Source;
        public string Content;
    }

    /// <summary>
    /// Each BrowseNode element directly under BrowseNodes becomes one entry.
    /// </summary>
    [XmlType(Namespace = Ns.Uri)]
    public class BrowseNodes
    {
        [XmlElement("BrowseNode")]
        public BrowseNode[] BrowseNode;
    }

    /// <summary>
    /// Nests its own type through Ancestors, so a node's ancestry is a chain of nested BrowseNode
    /// elements; for example, node "Rock" whose Ancestors hold "Styles", whose own Ancestors hold
    /// "Music".
    /// </summary>
    [XmlType(Namespace = Ns.Uri)]
    public class BrowseNode
    {
        public string Name;
        /// <summary>
        /// Read from a wrapping Ancestors element holding BrowseNode children, each of which can
        /// carry its own Ancestors in turn.
        /// </summary>
        [XmlArrayItem("BrowseNode", IsNullable = false)]
        public BrowseNode[] Ancestors;
    }

    /// <summary>
    /// For &lt;Disc Number="1"&gt;&lt;Track Number="2"&gt;Title&lt;/Track&gt;&lt;/Disc&gt;, Number
    /// is "1" and Track holds one entry with Number "2" and Value "Title".
    /// </summary>
    [XmlType(Namespace = Ns.Uri)]
    public class TracksDisc
    {
        /// <summary>
        /// Repeated Track elements directly under the Disc element, with no wrapper.
        /// </summary>
        [XmlElement("Track")]
        public TracksDiscTrack[] Track;
        /// <summary>
        /// Disc number as text, taken from the attribute.
        /// </summary>
        [XmlAttribute]
        public string Number;
    }

    /// <summary>
    /// A track's number comes from its attribute and its title from the element text.
    /// </summary>
    [XmlType(Namespace = Ns.Uri)]
    public class TracksDiscTrack
    {
        [XmlAttribute]
        public string Number;
        [XmlText]
        public string Value;
    }
}
