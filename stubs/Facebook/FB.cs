// Stand-in for the Facebook SDK for Unity (Facebook.Unity): FB, AccessToken and the result
// interfaces. Log-in answers at once with a local player whose id and name are settings
// (FB_USER_ID, FB_USER_NAME); the picture is on the game's image host.
using System;
using System.Collections.Generic;
using System.Text.Json;

namespace Facebook.Unity
{
	public delegate void InitDelegate();

	public interface IResult
	{
		string Error { get; }
		bool Cancelled { get; }
		IDictionary<string, object> ResultDictionary { get; }
		string RawResult { get; }
	}

	public interface ILoginResult : IResult
	{
	}

	public interface IGraphResult : IResult
	{
	}

	public class AccessToken
	{
		public static AccessToken CurrentAccessToken { get; private set; }

		public string UserId { get; private set; }

		internal static void logIn(string userId)
		{
			CurrentAccessToken = new AccessToken { UserId = userId };
		}
	}

	public static class FB
	{
		// Settings (environment variables give the defaults).
		public static string UserId = Environment.GetEnvironmentVariable("FB_USER_ID") ?? "10000000000";
		public static string UserName = Environment.GetEnvironmentVariable("FB_USER_NAME") ?? "Local Player";

		public static bool IsInitialized { get; private set; }

		public static bool IsLoggedIn
		{
			get { return AccessToken.CurrentAccessToken != null; }
		}

		/// <summary>
		/// Unlike the SDK, which initializes in the background, this sets IsInitialized and calls
		/// onInitComplete at once; onHideUnity is never called.
		/// </summary>
		public static void Init(InitDelegate onInitComplete = null, HideUnityDelegate onHideUnity = null)
		{
			IsInitialized = true;
			if (onInitComplete != null)
				onInitComplete();
		}

		/// <summary>
		/// No log-in dialog: the permissions are ignored and the log-in always succeeds as UserId.
		/// </summary>
		public static void LogInWithReadPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
		{
			AccessToken.logIn(UserId);
			if (callback != null)
				callback(new Result(new Dictionary<string, object> { { "user_id", UserId } }));
		}

		/// <summary>Every query is answered with the player's id, name and picture.</summary>
		public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback = null)
		{
			var picture = new Dictionary<string, object> { { "data", new Dictionary<string, object> { { "url", "http://images.example:4000/images/" + UserId + ".png" } } } };
			if (callback != null)
				callback(new Result(new Dictionary<string, object> { { "id", UserId }, { "name", UserName }, { "picture", picture } }));
		}

		public static void LogAppEvent(string logEvent, float? valueToSum = null, Dictionary<string, object> parameters = null)
		{
			UnityEngine.Debug.Log("Facebook event: " + logEvent);
		}

		public static void LogPurchase(float logPurchase, string currency = null, Dictionary<string, object> parameters = null)
		{
			UnityEngine.Debug.Log("Facebook purchase: " + logPurchase + " " + currency);
		}

		class Result : ILoginResult, IGraphResult
		{
			public Result(Dictionary<string, object> values)
			{
				ResultDictionary = values;
				RawResult = JsonSerializer.Serialize(values);
			}

			/// <summary>
			/// Never an error or a cancel here, unlike real SDK results.
			/// </summary>
			public string Error { get { return null; } }
			public bool Cancelled { get { return false; } }
			public IDictionary<string, object> ResultDictionary { get; private set; }
			public string RawResult { get; private set; }
		}
	}
}
