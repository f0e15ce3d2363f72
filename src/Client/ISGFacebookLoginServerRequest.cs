using UnityEngine.Events;

namespace RENNOTIA.Client
{
    /// <summary>
    /// Facebook login server request interface.
    /// </summary>
    public interface ISGFacebookLoginServerRequest : ISGAsyncRequest, ISGServerRequest
    {
        /// <summary>
        /// Both credentials are strings, matching UserId and AccessToken on ISGFacebookService.
        /// </summary>
        string Id { set; get; }
        string AccessToken { set; get; }        
    }
}
