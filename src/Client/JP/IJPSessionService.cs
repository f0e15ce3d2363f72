/*
 * Declares the session service. StartSession is a coroutine, so the session starts only when a
 * caller runs or yields the returned IEnumerator.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using RENNOTIA;
using RENNOTIA.Foundation;
using RENNOTIA.Client;

namespace RENNOTIA.Client.JP
{
	public interface IJPSessionService : 
										IDisposable,
    				                    ISGLogging,
                                        ISGProvidableService,
										ISGService,
                                        ISGJsonReference
	{
        IEnumerator StartSession ();
    }
}
