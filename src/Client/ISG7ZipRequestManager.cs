/*
 * Internal contract for cancelling work by its stream and receiving a finished SG7ZipRequest.
 */
using UnityEngine;
using System.IO;

namespace RENNOTIA.Client
{
	internal interface ISG7ZipRequestManager
	{
		void Cancel(Stream str);
		void OnComplete(SG7ZipRequest request);
	}
}
