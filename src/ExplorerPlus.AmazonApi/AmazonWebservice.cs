/*
 * Sends book searches and ASIN lookups to the product web service over SOAP. AmazonClient builds a
 * single search or lookup request and wraps it in an envelope that carries the access key. It then
 * sends the envelope through a new WCF client made for each call, aimed at the address held in the
 * static amazonUrl. Each client gets AmazonSigningEndpointBehavior, whose inspector adds the
 * signing headers just before a message goes out. Because the client is built per call,
 * SetAmazonLocales affects every later call from any AmazonClient but no call already under way.
 */
using System;
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using ExplorerPlus.AmazonApi.AmazonWebService;

namespace ExplorerPlus.AmazonApi
{
    /// <summary>
    /// Endpoint addresses per marketplace, picked by SetAmazonLocales; all use https, which the
    /// Transport security mode in InitializeAmazonWebService requires.
    /// </summary>
    class AmazonUrls
    {
        internal const string AMAZON_CANADA = "https://webservices.amazon.ca/onca/soap?Service=AWSECommerceService";
        internal const string AMAZON_GERMANY = "https://webservices.amazon.de/onca/soap?Service=AWSECommerceService";
        internal const string AMAZON_FRANCE = "https://webservices.amazon.fr/onca/soap?Service=AWSECommerceService";
        internal const string AMAZON_JAPAN = "https://webservices.amazon.co.jp/onca/soap?Service=AWSECommerceService";
        internal const string AMAZON_UK = "https://webservices.amazon.co.uk/onca/soap?Service=AWSECommerceService";
        internal const string AMAZON_US = "https://webservices.amazon.com/onca/soap?Service=AWSECommerceService";
    }

    public class AmazonClient
    {
        public ItemSearchResponse Search(string searchIndex, string title)
        {
            // Search and SearchAdvanced differ only in the response group; the books plugin reads
            // SmallImage only from the "Medium" results.
            return Search(searchIndex, title, "Small");
        }

        public ItemSearchResponse SearchAdvanced(string searchIndex, string title)
        {
            return Search(searchIndex, title, "Medium");
        }

        /// <summary>
        /// Builds one request with the keywords, a single response group and a Count of 24, passed
        /// as text because the generated property is a string.
        /// </summary>
        private ItemSearchResponse Search(string searchIndex, string title, string group)
        {
            ItemSearchRequest request = new ItemSearchRequest();
            request.SearchIndex = searchIndex;
            request.Keywords = title;
            request.ResponseGroup = new string[] { group };
            request.Count = "24";
            return Find(request); 
        }

        /// <summary>
        /// Looks up one item by ASIN with the "Large" group and returns the raw response, so
        /// callers must check Items for null or empty.
        /// </summary>
        public ItemLookupResponse FindItemByASIN(string ASIN)
        {
            ItemLookupRequest request = new ItemLookupRequest();
            request.IdType = ItemLookupRequestIdType.ASIN;
            request.ItemId = new string[] { ASIN };
            request.ResponseGroup = new string[] { "Large" };
            return Find(request);
        }

        /// <summary>
        /// Both Find overloads wrap the single request in a one-element array and set the access
        /// key on the envelope, besides the one the signing headers add.
        /// </summary>
        private ItemLookupResponse Find(ItemLookupRequest request)
        {
            AWSECommerceServicePortTypeClient amazonService = InitializeAmazonWebService();
            ItemLookup lookup = new ItemLookup();
            lookup.Request = new ItemLookupRequest[] { request } ;
            lookup.AWSAccessKeyId = AmazonKeys.AMAZON_ACCESS_KEY_ID;
            return amazonService.ItemLookup(lookup);
        }

        private ItemSearchResponse Find(ItemSearchRequest request)
        {
            AWSECommerceServicePortTypeClient amazonService = InitializeAmazonWebService();
            ItemSearch search = new ItemSearch();
            search.Request = new ItemSearchRequest[] {  request } ;
            search.AWSAccessKeyId = AmazonKeys.AMAZON_ACCESS_KEY_ID;
            return amazonService.ItemSearch(search);
        }

        /// <summary>
        /// Static, so one locale setting applies to every AmazonClient created afterwards; it
        /// starts as the US address.
        /// </summary>
        private static string amazonUrl = AmazonUrls.AMAZON_US;
        public static void SetAmazonLocales(string country)
        {
            // ToUpper makes the match case-insensitive, so "germany" selects the German address;
            // any unknown name falls back to the US address, and a null country throws
            // NullReferenceException.
            switch (country.ToUpper()) {
                case "CANADA":
                    amazonUrl = AmazonUrls.AMAZON_CANADA;
                    break;
                case "GERMANY":
                    amazonUrl = AmazonUrls.AMAZON_GERMANY;
                    break;
                case "FRANCE":
                    amazonUrl = AmazonUrls.AMAZON_FRANCE;
                    break;
                case "JAPAN":
                    amazonUrl = AmazonUrls.AMAZON_JAPAN;
                    break;
                case "UNITED KINGDOM":
                    amazonUrl = AmazonUrls.AMAZON_UK;
                    break;
                default :
                    amazonUrl = AmazonUrls.AMAZON_US;
                    break;
            }
        }

        private AWSECommerceServicePortTypeClient InitializeAmazonWebService()
        {
            BasicHttpBinding binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            // Lifts the default limits (65536 bytes per message, 8192 characters per string) so
            // large responses such as "Large" lookups are not rejected.
            binding.MaxReceivedMessageSize = int.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            AWSECommerceServicePortTypeClient amazonService = new AWSECommerceServicePortTypeClient(binding,
                new EndpointAddress(amazonUrl));
            // The behavior must be added before the first call opens the channel factory, since
            // that is when ApplyClientBehavior registers the inspector.
            amazonService.ChannelFactory.Endpoint.Behaviors.Add(new AmazonSigningEndpointBehavior());
            return amazonService;
        }
    }
    /// <summary>
    /// Signs each request with the keys in AmazonKeys: the access key, a UTC timestamp and an
    /// HMAC-SHA256 signature of the operation name and the timestamp go out as SOAP headers.
    /// </summary>
    public class AmazonSigningEndpointBehavior : IEndpointBehavior, IClientMessageInspector
    {
        private const string SecurityNamespace = "http://security.amazonaws.com/doc/2007-01-01/";

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            // Takes the last segment of the Action header, so an action ending in "/ItemSearch"
            // yields "ItemSearch"; with no '/', LastIndexOf gives -1 and the whole action is used.
            string operation = request.Headers.Action.Substring(request.Headers.Action.LastIndexOf('/') + 1);
            // UTC to the second with a literal Z; the same string goes into both the Timestamp
            // header and the signed text, so they always agree.
            string timestamp = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ");
            string signature;
            using (HMACSHA256 hmac = new HMACSHA256(System.Text.Encoding.UTF8.GetBytes(AmazonKeys.AMAZON_SECRET_KEY)))
            {
                // The signed text is the operation name followed directly by the timestamp, with
                // no separator; the hash is sent as base64.
                signature = Convert.ToBase64String(hmac.ComputeHash(System.Text.Encoding.UTF8.GetBytes(operation + timestamp)));
            }
            request.Headers.Add(MessageHeader.CreateHeader("AWSAccessKeyId", SecurityNamespace, AmazonKeys.AMAZON_ACCESS_KEY_ID));
            request.Headers.Add(MessageHeader.CreateHeader("Timestamp", SecurityNamespace, timestamp));
            request.Headers.Add(MessageHeader.CreateHeader("Signature", SecurityNamespace, signature));
            // Null correlation state, because AfterReceiveReply does nothing with the reply.
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState) { }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            // Registering this instance is what makes BeforeSendRequest run on every outgoing
            // call.
            clientRuntime.MessageInspectors.Add(this);
        }

        /// <summary>
        /// The other endpoint-behavior members are empty because only the client side is changed.
        /// </summary>
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }
        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher) { }
        public void Validate(ServiceEndpoint endpoint) { }
    }
}
