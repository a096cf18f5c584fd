/*
 * Holds the access key and secret key used to call and sign the web service.
 */
namespace ExplorerPlus.AmazonApi
{
    class AmazonKeys
    {
        internal const string AMAZON_ACCESS_KEY_ID = "YOUR_ACCESS_KEY_ID";
        internal const string AMAZON_SECRET_KEY = "YOUR_SECRET_KEY";
    }
}
