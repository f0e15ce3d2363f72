/*
 * Shop items request with the player ID built into the path, so 7 gives /shop/items/7.
 */
namespace RENNOTIA.Client.JP {
    public class JPStoreDataRequest : JPServerRequest {
        public JPStoreDataRequest(int playerID) : base("/shop/items/" + playerID.ToString()) {
            
        }
    }
}
