/*
 * Stand-in for the Facebook SDK (not its code): Init initializes and calls back; ShareLink writes
 * the link, title and description and calls back with a success that has no post id.
 */
using System;
using UnityEngine;

namespace Facebook.Unity
{
	public delegate void InitDelegate();
	public delegate void HideUnityDelegate(bool isUnityShown);
	public delegate void FacebookDelegate<T>(T result);

	public interface IShareResult
	{
		bool Cancelled { get; }
		string Error { get; }
		string PostId { get; }
	}

	class ShareResult : IShareResult
	{
		public bool Cancelled { get { return false; } }
		public string Error { get { return null; } }
		public string PostId { get { return null; } }
	}

	public static class FB
	{
		public static bool IsInitialized { get; private set; }

		public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity)
		{
			IsInitialized = true;
			onInitComplete?.Invoke();
		}

		public static void ActivateApp() { }

		public static void ShareLink(Uri contentURL, string contentTitle, string contentDescription, Uri photoURL, FacebookDelegate<IShareResult> callback)
		{
			Engine.Log("share " + contentURL + " | " + contentTitle + " | " + contentDescription);
			callback?.Invoke(new ShareResult());
		}
	}
}
