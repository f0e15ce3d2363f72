/*
 * JPService and JPMonoBehaviourService are the JP base types for services. The MonoBehaviour
 * variant keeps the client typed as IJPClient.
 */
using UnityEngine;

namespace RENNOTIA.Client.JP
{
	public class JPService : SGService
	{
	}
	
	

	
	public class JPMonoBehaviourService : SGMonoBehaviourService
	{

		protected IJPClient Client { get; private set; }

		public override void Initialize(ISGClient provider)
		{
			// Set before base.Initialize so base and override code can use Client. It is null when
			// the provider is not an IJPClient.
			Client = provider as IJPClient;
			base.Initialize(provider);
		}

        
         public void SerializeToFile(string path , object obj)
        {
            // Uses the JPClient singleton's serializer and replaces any existing file at path.
            var jsonData = SGMonoBehaviourSingleton<JPClient>.Instance.Serializer.Serialize(obj);
            System.IO.File.WriteAllText(path, jsonData);
        }
        public void DeSerializeFromFile<T>( string assetName,out T obj)
        {
            obj = default( T );
        }

    }
}
