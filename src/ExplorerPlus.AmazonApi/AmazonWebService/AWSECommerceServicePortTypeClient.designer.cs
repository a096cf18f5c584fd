namespace ExplorerPlus.AmazonApi.AmazonWebService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AWSECommerceServicePortTypeClient : System.ServiceModel.ClientBase<ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType>, ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType {
        
        public AWSECommerceServicePortTypeClient() {
        }
        
        public AWSECommerceServicePortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AWSECommerceServicePortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AWSECommerceServicePortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AWSECommerceServicePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExplorerPlus.AmazonApi.AmazonWebService.HelpResponse1 ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType.Help(ExplorerPlus.AmazonApi.AmazonWebService.HelpRequest1 request) {
            return base.Channel.Help(request);
        }
        
        public ExplorerPlus.AmazonApi.AmazonWebService.HelpResponse Help(ExplorerPlus.AmazonApi.AmazonWebService.Help Help1) {
            ExplorerPlus.AmazonApi.AmazonWebService.HelpRequest1 inValue = new ExplorerPlus.AmazonApi.AmazonWebService.HelpRequest1();
            inValue.Help = Help1;
            ExplorerPlus.AmazonApi.AmazonWebService.HelpResponse1 retVal = ((ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType)(this)).Help(inValue);
            return retVal.HelpResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExplorerPlus.AmazonApi.AmazonWebService.ItemSearchResponse1 ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType.ItemSearch(ExplorerPlus.AmazonApi.AmazonWebService.ItemSearchRequest1 request) {
            return base.Channel.ItemSearch(request);
        }
        
        public ExplorerPlus.AmazonApi.AmazonWebService.ItemSearchResponse ItemSearch(ExplorerPlus.AmazonApi.AmazonWebService.ItemSearch ItemSearch1) {
            ExplorerPlus.AmazonApi.AmazonWebService.ItemSearchRequest1 inValue = new ExplorerPlus.AmazonApi.AmazonWebService.ItemSearchRequest1();
            inValue.ItemSearch = ItemSearch1;
            ExplorerPlus.AmazonApi.AmazonWebService.ItemSearchResponse1 retVal = ((ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType)(this)).ItemSearch(inValue);
            return retVal.ItemSearchResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExplorerPlus.AmazonApi.AmazonWebService.ItemLookupResponse1 ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType.ItemLookup(ExplorerPlus.AmazonApi.AmazonWebService.ItemLookupRequest1 request) {
            return base.Channel.ItemLookup(request);
        }
        
        public ExplorerPlus.AmazonApi.AmazonWebService.ItemLookupResponse ItemLookup(ExplorerPlus.AmazonApi.AmazonWebService.ItemLookup ItemLookup1) {
            ExplorerPlus.AmazonApi.AmazonWebService.ItemLookupRequest1 inValue = new ExplorerPlus.AmazonApi.AmazonWebService.ItemLookupRequest1();
            inValue.ItemLookup = ItemLookup1;
            ExplorerPlus.AmazonApi.AmazonWebService.ItemLookupResponse1 retVal = ((ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType)(this)).ItemLookup(inValue);
            return retVal.ItemLookupResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExplorerPlus.AmazonApi.AmazonWebService.BrowseNodeLookupResponse1 ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType.BrowseNodeLookup(ExplorerPlus.AmazonApi.AmazonWebService.BrowseNodeLookupRequest1 request) {
            return base.Channel.BrowseNodeLookup(request);
        }
        
        public ExplorerPlus.AmazonApi.AmazonWebService.BrowseNodeLookupResponse BrowseNodeLookup(ExplorerPlus.AmazonApi.AmazonWebService.BrowseNodeLookup BrowseNodeLookup1) {
            ExplorerPlus.AmazonApi.AmazonWebService.BrowseNodeLookupRequest1 inValue = new ExplorerPlus.AmazonApi.AmazonWebService.BrowseNodeLookupRequest1();
            inValue.BrowseNodeLookup = BrowseNodeLookup1;
            ExplorerPlus.AmazonApi.AmazonWebService.BrowseNodeLookupResponse1 retVal = ((ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType)(this)).BrowseNodeLookup(inValue);
            return retVal.BrowseNodeLookupResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExplorerPlus.AmazonApi.AmazonWebService.ListSearchResponse1 ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType.ListSearch(ExplorerPlus.AmazonApi.AmazonWebService.ListSearchRequest1 request) {
            return base.Channel.ListSearch(request);
        }
        
        public ExplorerPlus.AmazonApi.AmazonWebService.ListSearchResponse ListSearch(ExplorerPlus.AmazonApi.AmazonWebService.ListSearch ListSearch1) {
            ExplorerPlus.AmazonApi.AmazonWebService.ListSearchRequest1 inValue = new ExplorerPlus.AmazonApi.AmazonWebService.ListSearchRequest1();
            inValue.ListSearch = ListSearch1;
            ExplorerPlus.AmazonApi.AmazonWebService.ListSearchResponse1 retVal = ((ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType)(this)).ListSearch(inValue);
            return retVal.ListSearchResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExplorerPlus.AmazonApi.AmazonWebService.ListLookupResponse1 ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType.ListLookup(ExplorerPlus.AmazonApi.AmazonWebService.ListLookupRequest1 request) {
            return base.Channel.ListLookup(request);
        }
        
        public ExplorerPlus.AmazonApi.AmazonWebService.ListLookupResponse ListLookup(ExplorerPlus.AmazonApi.AmazonWebService.ListLookup ListLookup1) {
            ExplorerPlus.AmazonApi.AmazonWebService.ListLookupRequest1 inValue = new ExplorerPlus.AmazonApi.AmazonWebService.ListLookupRequest1();
            inValue.ListLookup = ListLookup1;
            ExplorerPlus.AmazonApi.AmazonWebService.ListLookupResponse1 retVal = ((ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType)(this)).ListLookup(inValue);
            return retVal.ListLookupResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExplorerPlus.AmazonApi.AmazonWebService.CustomerContentSearchResponse1 ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType.CustomerContentSearch(ExplorerPlus.AmazonApi.AmazonWebService.CustomerContentSearchRequest1 request) {
            return base.Channel.CustomerContentSearch(request);
        }
        
        public ExplorerPlus.AmazonApi.AmazonWebService.CustomerContentSearchResponse CustomerContentSearch(ExplorerPlus.AmazonApi.AmazonWebService.CustomerContentSearch CustomerContentSearch1) {
            ExplorerPlus.AmazonApi.AmazonWebService.CustomerContentSearchRequest1 inValue = new ExplorerPlus.AmazonApi.AmazonWebService.CustomerContentSearchRequest1();
            inValue.CustomerContentSearch = CustomerContentSearch1;
            ExplorerPlus.AmazonApi.AmazonWebService.CustomerContentSearchResponse1 retVal = ((ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType)(this)).CustomerContentSearch(inValue);
            return retVal.CustomerContentSearchResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExplorerPlus.AmazonApi.AmazonWebService.CustomerContentLookupResponse1 ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType.CustomerContentLookup(ExplorerPlus.AmazonApi.AmazonWebService.CustomerContentLookupRequest1 request) {
            return base.Channel.CustomerContentLookup(request);
        }
        
        public ExplorerPlus.AmazonApi.AmazonWebService.CustomerContentLookupResponse CustomerContentLookup(ExplorerPlus.AmazonApi.AmazonWebService.CustomerContentLookup CustomerContentLookup1) {
            ExplorerPlus.AmazonApi.AmazonWebService.CustomerContentLookupRequest1 inValue = new ExplorerPlus.AmazonApi.AmazonWebService.CustomerContentLookupRequest1();
            inValue.CustomerContentLookup = CustomerContentLookup1;
            ExplorerPlus.AmazonApi.AmazonWebService.CustomerContentLookupResponse1 retVal = ((ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType)(this)).CustomerContentLookup(inValue);
            return retVal.CustomerContentLookupResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExplorerPlus.AmazonApi.AmazonWebService.SimilarityLookupResponse1 ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType.SimilarityLookup(ExplorerPlus.AmazonApi.AmazonWebService.SimilarityLookupRequest1 request) {
            return base.Channel.SimilarityLookup(request);
        }
        
        public ExplorerPlus.AmazonApi.AmazonWebService.SimilarityLookupResponse SimilarityLookup(ExplorerPlus.AmazonApi.AmazonWebService.SimilarityLookup SimilarityLookup1) {
            ExplorerPlus.AmazonApi.AmazonWebService.SimilarityLookupRequest1 inValue = new ExplorerPlus.AmazonApi.AmazonWebService.SimilarityLookupRequest1();
            inValue.SimilarityLookup = SimilarityLookup1;
            ExplorerPlus.AmazonApi.AmazonWebService.SimilarityLookupResponse1 retVal = ((ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType)(this)).SimilarityLookup(inValue);
            return retVal.SimilarityLookupResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExplorerPlus.AmazonApi.AmazonWebService.SellerLookupResponse1 ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType.SellerLookup(ExplorerPlus.AmazonApi.AmazonWebService.SellerLookupRequest1 request) {
            return base.Channel.SellerLookup(request);
        }
        
        public ExplorerPlus.AmazonApi.AmazonWebService.SellerLookupResponse SellerLookup(ExplorerPlus.AmazonApi.AmazonWebService.SellerLookup SellerLookup1) {
            ExplorerPlus.AmazonApi.AmazonWebService.SellerLookupRequest1 inValue = new ExplorerPlus.AmazonApi.AmazonWebService.SellerLookupRequest1();
            inValue.SellerLookup = SellerLookup1;
            ExplorerPlus.AmazonApi.AmazonWebService.SellerLookupResponse1 retVal = ((ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType)(this)).SellerLookup(inValue);
            return retVal.SellerLookupResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExplorerPlus.AmazonApi.AmazonWebService.CartGetResponse1 ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType.CartGet(ExplorerPlus.AmazonApi.AmazonWebService.CartGetRequest1 request) {
            return base.Channel.CartGet(request);
        }
        
        public ExplorerPlus.AmazonApi.AmazonWebService.CartGetResponse CartGet(ExplorerPlus.AmazonApi.AmazonWebService.CartGet CartGet1) {
            ExplorerPlus.AmazonApi.AmazonWebService.CartGetRequest1 inValue = new ExplorerPlus.AmazonApi.AmazonWebService.CartGetRequest1();
            inValue.CartGet = CartGet1;
            ExplorerPlus.AmazonApi.AmazonWebService.CartGetResponse1 retVal = ((ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType)(this)).CartGet(inValue);
            return retVal.CartGetResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExplorerPlus.AmazonApi.AmazonWebService.CartAddResponse1 ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType.CartAdd(ExplorerPlus.AmazonApi.AmazonWebService.CartAddRequest1 request) {
            return base.Channel.CartAdd(request);
        }
        
        public ExplorerPlus.AmazonApi.AmazonWebService.CartAddResponse CartAdd(ExplorerPlus.AmazonApi.AmazonWebService.CartAdd CartAdd1) {
            ExplorerPlus.AmazonApi.AmazonWebService.CartAddRequest1 inValue = new ExplorerPlus.AmazonApi.AmazonWebService.CartAddRequest1();
            inValue.CartAdd = CartAdd1;
            ExplorerPlus.AmazonApi.AmazonWebService.CartAddResponse1 retVal = ((ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType)(this)).CartAdd(inValue);
            return retVal.CartAddResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExplorerPlus.AmazonApi.AmazonWebService.CartCreateResponse1 ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType.CartCreate(ExplorerPlus.AmazonApi.AmazonWebService.CartCreateRequest1 request) {
            return base.Channel.CartCreate(request);
        }
        
        public ExplorerPlus.AmazonApi.AmazonWebService.CartCreateResponse CartCreate(ExplorerPlus.AmazonApi.AmazonWebService.CartCreate CartCreate1) {
            ExplorerPlus.AmazonApi.AmazonWebService.CartCreateRequest1 inValue = new ExplorerPlus.AmazonApi.AmazonWebService.CartCreateRequest1();
            inValue.CartCreate = CartCreate1;
            ExplorerPlus.AmazonApi.AmazonWebService.CartCreateResponse1 retVal = ((ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType)(this)).CartCreate(inValue);
            return retVal.CartCreateResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExplorerPlus.AmazonApi.AmazonWebService.CartModifyResponse1 ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType.CartModify(ExplorerPlus.AmazonApi.AmazonWebService.CartModifyRequest1 request) {
            return base.Channel.CartModify(request);
        }
        
        public ExplorerPlus.AmazonApi.AmazonWebService.CartModifyResponse CartModify(ExplorerPlus.AmazonApi.AmazonWebService.CartModify CartModify1) {
            ExplorerPlus.AmazonApi.AmazonWebService.CartModifyRequest1 inValue = new ExplorerPlus.AmazonApi.AmazonWebService.CartModifyRequest1();
            inValue.CartModify = CartModify1;
            ExplorerPlus.AmazonApi.AmazonWebService.CartModifyResponse1 retVal = ((ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType)(this)).CartModify(inValue);
            return retVal.CartModifyResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExplorerPlus.AmazonApi.AmazonWebService.CartClearResponse1 ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType.CartClear(ExplorerPlus.AmazonApi.AmazonWebService.CartClearRequest1 request) {
            return base.Channel.CartClear(request);
        }
        
        public ExplorerPlus.AmazonApi.AmazonWebService.CartClearResponse CartClear(ExplorerPlus.AmazonApi.AmazonWebService.CartClear CartClear1) {
            ExplorerPlus.AmazonApi.AmazonWebService.CartClearRequest1 inValue = new ExplorerPlus.AmazonApi.AmazonWebService.CartClearRequest1();
            inValue.CartClear = CartClear1;
            ExplorerPlus.AmazonApi.AmazonWebService.CartClearResponse1 retVal = ((ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType)(this)).CartClear(inValue);
            return retVal.CartClearResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExplorerPlus.AmazonApi.AmazonWebService.TransactionLookupResponse1 ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType.TransactionLookup(ExplorerPlus.AmazonApi.AmazonWebService.TransactionLookupRequest1 request) {
            return base.Channel.TransactionLookup(request);
        }
        
        public ExplorerPlus.AmazonApi.AmazonWebService.TransactionLookupResponse TransactionLookup(ExplorerPlus.AmazonApi.AmazonWebService.TransactionLookup TransactionLookup1) {
            ExplorerPlus.AmazonApi.AmazonWebService.TransactionLookupRequest1 inValue = new ExplorerPlus.AmazonApi.AmazonWebService.TransactionLookupRequest1();
            inValue.TransactionLookup = TransactionLookup1;
            ExplorerPlus.AmazonApi.AmazonWebService.TransactionLookupResponse1 retVal = ((ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType)(this)).TransactionLookup(inValue);
            return retVal.TransactionLookupResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExplorerPlus.AmazonApi.AmazonWebService.SellerListingSearchResponse1 ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType.SellerListingSearch(ExplorerPlus.AmazonApi.AmazonWebService.SellerListingSearchRequest1 request) {
            return base.Channel.SellerListingSearch(request);
        }
        
        public ExplorerPlus.AmazonApi.AmazonWebService.SellerListingSearchResponse SellerListingSearch(ExplorerPlus.AmazonApi.AmazonWebService.SellerListingSearch SellerListingSearch1) {
            ExplorerPlus.AmazonApi.AmazonWebService.SellerListingSearchRequest1 inValue = new ExplorerPlus.AmazonApi.AmazonWebService.SellerListingSearchRequest1();
            inValue.SellerListingSearch = SellerListingSearch1;
            ExplorerPlus.AmazonApi.AmazonWebService.SellerListingSearchResponse1 retVal = ((ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType)(this)).SellerListingSearch(inValue);
            return retVal.SellerListingSearchResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExplorerPlus.AmazonApi.AmazonWebService.SellerListingLookupResponse1 ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType.SellerListingLookup(ExplorerPlus.AmazonApi.AmazonWebService.SellerListingLookupRequest1 request) {
            return base.Channel.SellerListingLookup(request);
        }
        
        public ExplorerPlus.AmazonApi.AmazonWebService.SellerListingLookupResponse SellerListingLookup(ExplorerPlus.AmazonApi.AmazonWebService.SellerListingLookup SellerListingLookup1) {
            ExplorerPlus.AmazonApi.AmazonWebService.SellerListingLookupRequest1 inValue = new ExplorerPlus.AmazonApi.AmazonWebService.SellerListingLookupRequest1();
            inValue.SellerListingLookup = SellerListingLookup1;
            ExplorerPlus.AmazonApi.AmazonWebService.SellerListingLookupResponse1 retVal = ((ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType)(this)).SellerListingLookup(inValue);
            return retVal.SellerListingLookupResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExplorerPlus.AmazonApi.AmazonWebService.TagLookupResponse1 ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType.TagLookup(ExplorerPlus.AmazonApi.AmazonWebService.TagLookupRequest1 request) {
            return base.Channel.TagLookup(request);
        }
        
        public ExplorerPlus.AmazonApi.AmazonWebService.TagLookupResponse TagLookup(ExplorerPlus.AmazonApi.AmazonWebService.TagLookup TagLookup1) {
            ExplorerPlus.AmazonApi.AmazonWebService.TagLookupRequest1 inValue = new ExplorerPlus.AmazonApi.AmazonWebService.TagLookupRequest1();
            inValue.TagLookup = TagLookup1;
            ExplorerPlus.AmazonApi.AmazonWebService.TagLookupResponse1 retVal = ((ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType)(this)).TagLookup(inValue);
            return retVal.TagLookupResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExplorerPlus.AmazonApi.AmazonWebService.VehicleSearchResponse1 ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType.VehicleSearch(ExplorerPlus.AmazonApi.AmazonWebService.VehicleSearchRequest1 request) {
            return base.Channel.VehicleSearch(request);
        }
        
        public ExplorerPlus.AmazonApi.AmazonWebService.VehicleSearchResponse VehicleSearch(ExplorerPlus.AmazonApi.AmazonWebService.VehicleSearch VehicleSearch1) {
            ExplorerPlus.AmazonApi.AmazonWebService.VehicleSearchRequest1 inValue = new ExplorerPlus.AmazonApi.AmazonWebService.VehicleSearchRequest1();
            inValue.VehicleSearch = VehicleSearch1;
            ExplorerPlus.AmazonApi.AmazonWebService.VehicleSearchResponse1 retVal = ((ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType)(this)).VehicleSearch(inValue);
            return retVal.VehicleSearchResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExplorerPlus.AmazonApi.AmazonWebService.VehiclePartSearchResponse1 ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType.VehiclePartSearch(ExplorerPlus.AmazonApi.AmazonWebService.VehiclePartSearchRequest1 request) {
            return base.Channel.VehiclePartSearch(request);
        }
        
        public ExplorerPlus.AmazonApi.AmazonWebService.VehiclePartSearchResponse VehiclePartSearch(ExplorerPlus.AmazonApi.AmazonWebService.VehiclePartSearch VehiclePartSearch1) {
            ExplorerPlus.AmazonApi.AmazonWebService.VehiclePartSearchRequest1 inValue = new ExplorerPlus.AmazonApi.AmazonWebService.VehiclePartSearchRequest1();
            inValue.VehiclePartSearch = VehiclePartSearch1;
            ExplorerPlus.AmazonApi.AmazonWebService.VehiclePartSearchResponse1 retVal = ((ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType)(this)).VehiclePartSearch(inValue);
            return retVal.VehiclePartSearchResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExplorerPlus.AmazonApi.AmazonWebService.VehiclePartLookupResponse1 ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType.VehiclePartLookup(ExplorerPlus.AmazonApi.AmazonWebService.VehiclePartLookupRequest1 request) {
            return base.Channel.VehiclePartLookup(request);
        }
        
        public ExplorerPlus.AmazonApi.AmazonWebService.VehiclePartLookupResponse VehiclePartLookup(ExplorerPlus.AmazonApi.AmazonWebService.VehiclePartLookup VehiclePartLookup1) {
            ExplorerPlus.AmazonApi.AmazonWebService.VehiclePartLookupRequest1 inValue = new ExplorerPlus.AmazonApi.AmazonWebService.VehiclePartLookupRequest1();
            inValue.VehiclePartLookup = VehiclePartLookup1;
            ExplorerPlus.AmazonApi.AmazonWebService.VehiclePartLookupResponse1 retVal = ((ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType)(this)).VehiclePartLookup(inValue);
            return retVal.VehiclePartLookupResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExplorerPlus.AmazonApi.AmazonWebService.MultiOperationResponse1 ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType.MultiOperation(ExplorerPlus.AmazonApi.AmazonWebService.MultiOperationRequest request) {
            return base.Channel.MultiOperation(request);
        }
        
        public ExplorerPlus.AmazonApi.AmazonWebService.MultiOperationResponse MultiOperation(ExplorerPlus.AmazonApi.AmazonWebService.MultiOperation MultiOperation1) {
            ExplorerPlus.AmazonApi.AmazonWebService.MultiOperationRequest inValue = new ExplorerPlus.AmazonApi.AmazonWebService.MultiOperationRequest();
            inValue.MultiOperation = MultiOperation1;
            ExplorerPlus.AmazonApi.AmazonWebService.MultiOperationResponse1 retVal = ((ExplorerPlus.AmazonApi.AmazonWebService.AWSECommerceServicePortType)(this)).MultiOperation(inValue);
            return retVal.MultiOperationResponse;
        }
    }
}
