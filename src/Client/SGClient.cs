/*
 * Concrete client that closes the generic SGClient base over itself.
 */
using UnityEngine;
using UnityEngine.Events;

namespace RENNOTIA.Client 
{
    public class SGClient : SGClient<SGClient>, ISGClient
    {
    }
}
