/*
 * Builds curl command lines for each request the emulator form can make, runs them through the
 * inherited RunCurl and returns its text. Each method joins a path to the scheme, host and port of
 * HostUri and, except for authentication, prepends the Bearer header when a token exists. The HTTP
 * method is chosen with -X GET or DELETE. The token and order-create requests instead post a data
 * file with -d.
 */
using System;
using Sm.Core.Curl;
using Sm.Core;
using System.Globalization;
using System.Text;

namespace YandexEda.Emulator {
    internal class YandexCurlTransfer : CurlTransfer {
        #region Private fields

        /// <summary>
        /// Never null after construction, so AuthorizationHttpHeader only has to test for empty.
        /// </summary>
        private string _accessToken = string.Empty;

        #endregion

        #region Construction

        /// <summary>
        /// A null token, as DoAuthentication passes, becomes empty. The base class receives the URL
        /// with 8080 as its second argument.
        /// </summary>
        public YandexCurlTransfer(string url, string accessToken) : base(url, 8080) {
            this._accessToken = accessToken ?? string.Empty;
        }

        #endregion

        #region Supporting methods
        /// <summary>
        /// Order identifiers enter the path as the lower-cased result of SafeString.ToHexString
        /// over their UTF-8 bytes. The same id therefore always yields the same path segment,
        /// whatever letter case ToHexString uses.
        /// </summary>
        static string ObjectIdToUrlPart(string id) {
            byte[] utf8Bytes = Encoding.UTF8.GetBytes(id);
            return SafeString.ToHexString(utf8Bytes).ToLowerInvariant();
        }

        /// <summary>
        /// Strips double quotes so a value cannot end the quoted curl argument it is placed in; for
        /// example, ab"c becomes abc, and null becomes empty.
        /// </summary>
        static string QuotedArgumentPart(string value) {
            return (value ?? string.Empty).Replace("\"", string.Empty);
        }

        #endregion

        #region Query methods

        public string Authentication(YandexEdaSchema schema, string fileName) {
            string url;
            // Order and Nomenclature map to their own token paths, and any other schema falls back
            // to /security/oauth/token. The credentials file is then posted as form data.
            switch (schema) {
                case YandexEdaSchema.Order:
                    url = new UriBuilder(this.HostUri.Scheme, this.HostUri.Host, this.HostUri.Port, @"/yandexeda/security/oauth/token").ToString();
                    break;

                case YandexEdaSchema.Nomenclature:
                    url = new UriBuilder(this.HostUri.Scheme, this.HostUri.Host, this.HostUri.Port, @"/yandexeda/v1/security/oauth/token").ToString();
                    break;

                default:
                    url = new UriBuilder(this.HostUri.Scheme, this.HostUri.Host, this.HostUri.Port, @"/security/oauth/token").ToString();
                    break;
            }

            return this.RunCurl("-H \"Content-Type: application/x-www-form-urlencoded\" -d \"@" + fileName + "\" " + url);
        }

        private string AuthorizationHttpHeader {
            get {
                // Without a token this is empty, so the request goes out with no Authorization
                // header. Otherwise the token is placed inside a single quoted -H argument.
                if (string.IsNullOrEmpty(this._accessToken)) {
                    return string.Empty;
                } else {
                    return "-H \"Authorization: Bearer " + QuotedArgumentPart(this._accessToken) + "\"";
                }
            }
        }

        public string QueryRestaurants() {
            string addr = @"/yandexeda/restaurants";
            string url = new UriBuilder(this.HostUri.Scheme, this.HostUri.Host, this.HostUri.Port, addr).ToString();
            
            return this.RunCurl(this.AuthorizationHttpHeader + " -X GET " + url);
        }

        public string QueryNomenclatureComposition(int location) {
            // Formatting with the invariant culture keeps the number's text independent of the
            // user's locale; for example, location 42 gives
            // /yandexeda/v1/nomenclature/42/composition.
            string addr = string.Format(CultureInfo.InvariantCulture, @"/yandexeda/v1/nomenclature/{0}/composition", location);
            string url = new UriBuilder(this.HostUri.Scheme, this.HostUri.Host, this.HostUri.Port, addr).ToString();

            return this.RunCurl(this.AuthorizationHttpHeader +  " -X GET " + url);
        }

        public string QueryNomenclatureAvailability(int location) {
            string addr = string.Format(CultureInfo.InvariantCulture, @"/yandexeda/v1/nomenclature/{0}/availability", location);
            string url = new UriBuilder(this.HostUri.Scheme, this.HostUri.Host, this.HostUri.Port, addr).ToString();

            return this.RunCurl(this.AuthorizationHttpHeader + " -X GET " + url);
        }

        public string PostOrderCreate(string fileName) {
            string addr = @"/yandexeda/order";
            string url = new UriBuilder(this.HostUri.Scheme, this.HostUri.Host, this.HostUri.Port, addr).ToString();
            // No -X is given, because curl switches to POST when -d supplies a body. Here that
            // body is the named file's contents, sent with the vendor order content type.
            return this.RunCurl(this.AuthorizationHttpHeader + " -H \"Content-Type: application/vnd.eats.order.v2+json\" -d \"@" + QuotedArgumentPart(fileName) + "\" " + url);
        }

        public string QueryOrder(string docOC) {
            // The identifier is encoded by ObjectIdToUrlPart and appended, so the path is
            // /yandexeda/order/ followed by the hex text.
            string addr = @"/yandexeda/order/" + ObjectIdToUrlPart(docOC);
            string url = new UriBuilder(this.HostUri.Scheme, this.HostUri.Host, this.HostUri.Port, addr).ToString();                        
            return this.RunCurl(this.AuthorizationHttpHeader + " -X GET " + url);
        }

        public string DeleteOrder(string docOC) {
            string addr = @"/yandexeda/order/" + ObjectIdToUrlPart(docOC);
            string url = new UriBuilder(this.HostUri.Scheme, this.HostUri.Host, this.HostUri.Port, addr).ToString();
            // Uses the same path as QueryOrder; only the DELETE method differs.
            return this.RunCurl(this.AuthorizationHttpHeader + " -X DELETE " + url);
        }

        public string QueryOrderStatus(string docOC) {
            // The status path is the QueryOrder path with /status appended.
            string addr = @"/yandexeda/order/" + ObjectIdToUrlPart(docOC) + "/status";
            string url = new UriBuilder(this.HostUri.Scheme, this.HostUri.Host, this.HostUri.Port, addr).ToString();
            return this.RunCurl(this.AuthorizationHttpHeader + " -X GET " + url);
        }

        #endregion
    }
}
