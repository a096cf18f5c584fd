using System.ServiceModel;
using System;


namespace ExplorerPlus.AmazonApi.AmazonWebService
{
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-11-01")]
    public enum AudienceRating {
        
        G,
        
        PG,
        
        [System.Xml.Serialization.XmlEnumAttribute("PG-13")]
        PG13,
        
        R,
        
        [System.Xml.Serialization.XmlEnumAttribute("NC-17")]
        NC17,
        
        NR,
        
        Unrated,
        
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
        
        [System.Xml.Serialization.XmlEnumAttribute("12")]
        Item12,
        
        [System.Xml.Serialization.XmlEnumAttribute("16")]
        Item16,
        
        [System.Xml.Serialization.XmlEnumAttribute("18")]
        Item18,
        
        FamilyViewing,
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-11-01")]
    public enum CartModifyRequestItemAction {
        
        MoveToCart,
        
        SaveForLater,
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-11-01")]
    public enum Condition {
        
        All,
        
        New,
        
        Used,
        
        Collectible,
        
        Refurbished,
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-11-01")]
    public enum HelpRequestHelpType {
        
        Operation,
        
        ResponseGroup,
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-11-01")]
    public enum ItemLookupRequestIdType {
        
        ASIN,
        
        UPC,
        
        SKU,
        
        EAN,
        
        ISBN,
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-11-01")]
    public enum ListListType {
        
        WishList,
        
        WeddingRegistry,
        
        BabyRegistry,
        
        Listmania,
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-11-01")]
    public enum ListLookupRequestListType {
        
        WishList,
        
        Listmania,
        
        WeddingRegistry,
        
        BabyRegistry,
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-11-01")]
    public enum SellerListingLookupRequestIdType {
        
        Exchange,
        
        Listing,
        
        ASIN,
        
        SKU,
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-11-01")]
    public enum SellerListingSearchRequestOfferStatus {
        
        Open,
        
        Closed,
    }

[ServiceContract(Namespace = "http://webservices.amazon.com/AWSECommerceService/2009-11-01", ConfigurationName="AmazonWebService.AWSECommerceServicePortType")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
public interface AWSECommerceServicePortType {
    
    [OperationContract(Action = "http://soap.amazon.com/Help", ReplyAction="*")]
    [ServiceKnownType(typeof(Property[]))]
    [ServiceKnownType(typeof(VariationAttribute[]))]
    [ServiceKnownType(typeof(TransactionItem[]))]
    [XmlSerializerFormat]
    HelpResponse1 Help(HelpRequest1 request);
    
    [OperationContract(Action = "http://soap.amazon.com/ItemSearch", ReplyAction="*")]
    [ServiceKnownType(typeof(Property[]))]
    [ServiceKnownType(typeof(VariationAttribute[]))]
    [ServiceKnownType(typeof(TransactionItem[]))]
    [XmlSerializerFormat]
    ItemSearchResponse1 ItemSearch(ItemSearchRequest1 request);
    
    [OperationContract(Action = "http://soap.amazon.com/ItemLookup", ReplyAction="*")]
    [ServiceKnownType(typeof(Property[]))]
    [ServiceKnownType(typeof(VariationAttribute[]))]
    [ServiceKnownType(typeof(TransactionItem[]))]
    [XmlSerializerFormat]
    ItemLookupResponse1 ItemLookup(ItemLookupRequest1 request);
    
    [OperationContract(Action = "http://soap.amazon.com/BrowseNodeLookup", ReplyAction="*")]
    [ServiceKnownType(typeof(Property[]))]
    [ServiceKnownType(typeof(VariationAttribute[]))]
    [ServiceKnownType(typeof(TransactionItem[]))]
    [XmlSerializerFormat]
    BrowseNodeLookupResponse1 BrowseNodeLookup(BrowseNodeLookupRequest1 request);
    
    [OperationContract(Action = "http://soap.amazon.com/ListSearch", ReplyAction="*")]
    [ServiceKnownType(typeof(Property[]))]
    [ServiceKnownType(typeof(VariationAttribute[]))]
    [ServiceKnownType(typeof(TransactionItem[]))]
    [XmlSerializerFormat]
    ListSearchResponse1 ListSearch(ListSearchRequest1 request);
    
    [OperationContract(Action = "http://soap.amazon.com/ListLookup", ReplyAction="*")]
    [ServiceKnownType(typeof(Property[]))]
    [ServiceKnownType(typeof(VariationAttribute[]))]
    [ServiceKnownType(typeof(TransactionItem[]))]
    [XmlSerializerFormat]
    ListLookupResponse1 ListLookup(ListLookupRequest1 request);
    
    [OperationContract(Action = "http://soap.amazon.com/CustomerContentSearch", ReplyAction="*")]
    [ServiceKnownType(typeof(Property[]))]
    [ServiceKnownType(typeof(VariationAttribute[]))]
    [ServiceKnownType(typeof(TransactionItem[]))]
    [XmlSerializerFormat]
    CustomerContentSearchResponse1 CustomerContentSearch(CustomerContentSearchRequest1 request);
    
    [OperationContract(Action = "http://soap.amazon.com/CustomerContentLookup", ReplyAction="*")]
    [ServiceKnownType(typeof(Property[]))]
    [ServiceKnownType(typeof(VariationAttribute[]))]
    [ServiceKnownType(typeof(TransactionItem[]))]
    [XmlSerializerFormat]
    CustomerContentLookupResponse1 CustomerContentLookup(CustomerContentLookupRequest1 request);
    
    [OperationContract(Action = "http://soap.amazon.com/SimilarityLookup", ReplyAction="*")]
    [ServiceKnownType(typeof(Property[]))]
    [ServiceKnownType(typeof(VariationAttribute[]))]
    [ServiceKnownType(typeof(TransactionItem[]))]
    [XmlSerializerFormat]
    SimilarityLookupResponse1 SimilarityLookup(SimilarityLookupRequest1 request);
    
    [OperationContract(Action = "http://soap.amazon.com/SellerLookup", ReplyAction="*")]
    [ServiceKnownType(typeof(Property[]))]
    [ServiceKnownType(typeof(VariationAttribute[]))]
    [ServiceKnownType(typeof(TransactionItem[]))]
    [XmlSerializerFormat]
    SellerLookupResponse1 SellerLookup(SellerLookupRequest1 request);
    
    [OperationContract(Action = "http://soap.amazon.com/CartGet", ReplyAction="*")]
    [ServiceKnownType(typeof(Property[]))]
    [ServiceKnownType(typeof(VariationAttribute[]))]
    [ServiceKnownType(typeof(TransactionItem[]))]
    [XmlSerializerFormat]
    CartGetResponse1 CartGet(CartGetRequest1 request);
    
    [OperationContract(Action = "http://soap.amazon.com/CartAdd", ReplyAction="*")]
    [ServiceKnownType(typeof(Property[]))]
    [ServiceKnownType(typeof(VariationAttribute[]))]
    [ServiceKnownType(typeof(TransactionItem[]))]
    [XmlSerializerFormat]
    CartAddResponse1 CartAdd(CartAddRequest1 request);
    
    [OperationContract(Action = "http://soap.amazon.com/CartCreate", ReplyAction="*")]
    [ServiceKnownType(typeof(Property[]))]
    [ServiceKnownType(typeof(VariationAttribute[]))]
    [ServiceKnownType(typeof(TransactionItem[]))]
    [XmlSerializerFormat]
    CartCreateResponse1 CartCreate(CartCreateRequest1 request);
    
    [OperationContract(Action = "http://soap.amazon.com/CartModify", ReplyAction="*")]
    [ServiceKnownType(typeof(Property[]))]
    [ServiceKnownType(typeof(VariationAttribute[]))]
    [ServiceKnownType(typeof(TransactionItem[]))]
    [XmlSerializerFormat]
    CartModifyResponse1 CartModify(CartModifyRequest1 request);
    
    [OperationContract(Action = "http://soap.amazon.com/CartClear", ReplyAction="*")]
    [ServiceKnownType(typeof(Property[]))]
    [ServiceKnownType(typeof(VariationAttribute[]))]
    [ServiceKnownType(typeof(TransactionItem[]))]
    [XmlSerializerFormat]
    CartClearResponse1 CartClear(CartClearRequest1 request);
    
    [OperationContract(Action = "http://soap.amazon.com/TransactionLookup", ReplyAction="*")]
    [ServiceKnownType(typeof(Property[]))]
    [ServiceKnownType(typeof(VariationAttribute[]))]
    [ServiceKnownType(typeof(TransactionItem[]))]
    [XmlSerializerFormat]
    TransactionLookupResponse1 TransactionLookup(TransactionLookupRequest1 request);
    
    [OperationContract(Action = "http://soap.amazon.com/SellerListingSearch", ReplyAction="*")]
    [ServiceKnownType(typeof(Property[]))]
    [ServiceKnownType(typeof(VariationAttribute[]))]
    [ServiceKnownType(typeof(TransactionItem[]))]
    [XmlSerializerFormat]
    SellerListingSearchResponse1 SellerListingSearch(SellerListingSearchRequest1 request);
    
    [OperationContract(Action = "http://soap.amazon.com/SellerListingLookup", ReplyAction="*")]
    [ServiceKnownType(typeof(Property[]))]
    [ServiceKnownType(typeof(VariationAttribute[]))]
    [ServiceKnownType(typeof(TransactionItem[]))]
    [XmlSerializerFormat]
    SellerListingLookupResponse1 SellerListingLookup(SellerListingLookupRequest1 request);
    
    [OperationContract(Action = "http://soap.amazon.com/TagLookup", ReplyAction="*")]
    [ServiceKnownType(typeof(Property[]))]
    [ServiceKnownType(typeof(VariationAttribute[]))]
    [ServiceKnownType(typeof(TransactionItem[]))]
    [XmlSerializerFormat]
    TagLookupResponse1 TagLookup(TagLookupRequest1 request);
    
    [OperationContract(Action = "http://soap.amazon.com/VehicleSearch", ReplyAction="*")]
    [ServiceKnownType(typeof(Property[]))]
    [ServiceKnownType(typeof(VariationAttribute[]))]
    [ServiceKnownType(typeof(TransactionItem[]))]
    [XmlSerializerFormat]
    VehicleSearchResponse1 VehicleSearch(VehicleSearchRequest1 request);
    
    [OperationContract(Action = "http://soap.amazon.com/VehiclePartSearch", ReplyAction="*")]
    [ServiceKnownType(typeof(Property[]))]
    [ServiceKnownType(typeof(VariationAttribute[]))]
    [ServiceKnownType(typeof(TransactionItem[]))]
    [XmlSerializerFormat]
    VehiclePartSearchResponse1 VehiclePartSearch(VehiclePartSearchRequest1 request);
    
    [OperationContract(Action = "http://soap.amazon.com/VehiclePartLookup", ReplyAction="*")]
    [ServiceKnownType(typeof(Property[]))]
    [ServiceKnownType(typeof(VariationAttribute[]))]
    [ServiceKnownType(typeof(TransactionItem[]))]
    [XmlSerializerFormat]
    VehiclePartLookupResponse1 VehiclePartLookup(VehiclePartLookupRequest1 request);
    
    [OperationContract(Action = "http://soap.amazon.com/MultiOperation", ReplyAction="*")]
    [ServiceKnownType(typeof(Property[]))]
    [ServiceKnownType(typeof(VariationAttribute[]))]
    [ServiceKnownType(typeof(TransactionItem[]))]
    [XmlSerializerFormat]
    MultiOperationResponse1 MultiOperation(MultiOperationRequest request);
}
}
