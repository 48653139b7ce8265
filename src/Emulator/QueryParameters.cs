/*
 * Holds the service address, client credentials and query text taken from the form fields; none of
 * them change after construction.
 */
namespace YandexEda.Emulator {
    /// <summary>
    /// Параметры запроса к службе InfoGate, взятые из полей формы.
    /// </summary>
    internal class QueryParameters {
        #region Construction

        public QueryParameters(string ipAddress, string clientId, string clientSecret, string query) {
            this.HttpAddress = "http://" + ipAddress;
            this.ClientId = clientId;
            this.ClientSecret = clientSecret;
            this.Query = query;
        }

        #endregion

        #region Properties

        public string HttpAddress { get; }

        public string ClientId { get; }

        public string ClientSecret { get; }

        public string Query { get; }

        #endregion
    }
}
