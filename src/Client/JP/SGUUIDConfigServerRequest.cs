namespace RENNOTIA.Client.JP {
    /// <summary>
    /// Asks the server for the configuration of this device; the reply is read as a TResponse.
    /// </summary>
    public abstract class SGUUIDConfigServerRequest<TResponse> : JPServerRequest where TResponse : class, ISGServerResponse {
        protected SGUUIDConfigServerRequest(float timeout = 10f, int retries = 3) : base("/config/{uuuid}", timeout, retries) {
            ResponseType = typeof(TResponse);
        }
    }
}
