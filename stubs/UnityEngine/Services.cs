// Stand-in for the Unity engine: scenes (UnityEngine.SceneManagement), the web layer
// (UnityEngine.Networking, WWW, WWWForm) through HttpClient with every server host sent to one
// local server, the audio mixer (UnityEngine.Audio), Unity's ad service (ready, reports Finished)
// and billing service (every purchase answers unpaid unless a test's own call says otherwise).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single, Additive }

	public struct Scene
	{
		readonly int index;
		internal Scene(int index) { this.index = index; }
		public string name { get { return Engine.SceneName(index); } }
		public int buildIndex { get { return index; } }
		/// <summary>
		/// Only the active scene counts as loaded in this stub; in Unity every loaded scene,
		/// additive ones included, reports true.
		/// </summary>
		public bool isLoaded { get { return index == Engine.activeScene; } }
		public bool IsValid() { return index >= 0; }
	}

	internal sealed class AsyncSceneLoad : AsyncOperation
	{
		internal int sceneIndex;
	}

	public static class SceneManager
	{
		public static event Action<Scene, LoadSceneMode> sceneLoaded;
		internal static void ClearEvents() { sceneLoaded = null; }
		internal static void RaiseLoaded(Scene scene)
		{
			if (sceneLoaded == null) return;
			foreach (Action<Scene, LoadSceneMode> handler in sceneLoaded.GetInvocationList())
			{
				// Handlers always get Single here, while Unity passes the mode the scene was
				// loaded with.
				try { handler(scene, LoadSceneMode.Single); }
				catch (Exception ex) { Debug.LogException(ex); }
			}
		}
		public static int sceneCountInBuildSettings { get { return Engine.SceneCount; } }
		public static Scene GetActiveScene() { return new Scene(Engine.activeScene); }
		public static void LoadScene(string sceneName) { LoadScene(Engine.SceneIndex(sceneName)); }
		/// <summary>
		/// The mode is ignored, so an additive load replaces the scene, unlike Unity, which keeps
		/// the current scenes loaded.
		/// </summary>
		public static void LoadScene(string sceneName, LoadSceneMode mode) { LoadScene(sceneName); }
		public static void LoadScene(int sceneBuildIndex) { LoadSceneAsync(sceneBuildIndex); }
		public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(Engine.SceneIndex(sceneName)); }
		public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
		{
			if (sceneBuildIndex < 0 || sceneBuildIndex >= Engine.SceneCount)
			{
				Debug.LogError("Scene with build index " + sceneBuildIndex + " couldn't be loaded because it has not been added to the build settings.");
				return null;
			}
			// The scene is built at the end of the frame; a later request replaces an earlier one.
			Engine.pendingLoad = new AsyncSceneLoad { sceneIndex = sceneBuildIndex, progress = 0.9f };
			return Engine.pendingLoad;
		}
	}
}

namespace UnityEngine.Networking
{
	public class DownloadHandler
	{
		public byte[] data { get; internal set; } = new byte[0];
		public string text { get { return Encoding.UTF8.GetString(data); } }
	}

	public class UnityWebRequestAsyncOperation : AsyncOperation
	{
		public UnityWebRequest webRequest { get; internal set; }
	}

	public class UnityWebRequest : IDisposable
	{
		public string url;
		public string method;
		public DownloadHandler downloadHandler = new DownloadHandler();
		public int timeout;
		public bool chunkedTransfer;
		internal byte[] body;
		internal string contentType;
		readonly Dictionary<string, string> headers = new Dictionary<string, string>();
		public long responseCode { get; private set; }
		public string error { get; private set; }
		public bool isDone { get; private set; }
		public bool isNetworkError { get; private set; }
		public bool isHttpError { get { return responseCode >= 400; } }

		public UnityWebRequest(string url, string method) { this.url = url; this.method = method; }
		public static UnityWebRequest Get(string uri) { return new UnityWebRequest(uri, "GET"); }
		public static UnityWebRequest Post(string uri, WWWForm formData)
		{
			var r = new UnityWebRequest(uri, "POST") { body = formData.data, contentType = "application/x-www-form-urlencoded" };
			return r;
		}
		public static UnityWebRequest Post(string uri, string postData)
		{
			return new UnityWebRequest(uri, "POST") { body = Encoding.UTF8.GetBytes(WWWForm.Escape(postData)), contentType = "application/x-www-form-urlencoded" };
		}
		public void SetRequestHeader(string name, string value) { headers[name] = value; }

		// The request is answered before the frame goes on, so simulated time does not run ahead of the network.
		public UnityWebRequestAsyncOperation SendWebRequest()
		{
			var result = Web.Send(url, method, body, contentType, headers);
			responseCode = result.Item1;
			downloadHandler.data = result.Item2;
			error = result.Item3;
			isNetworkError = responseCode == 0;
			if (error == null && responseCode >= 400) error = "HTTP/1.1 " + responseCode;
			isDone = true;
			var op = new UnityWebRequestAsyncOperation { webRequest = this };
			op.Finish();
			return op;
		}
		public UnityWebRequestAsyncOperation Send() { return SendWebRequest(); }
		public void Dispose() { }
	}

	/// <summary>Sends every request through HttpClient; the hosts the game names all go to Engine.ServerUrl.</summary>
	public static class Web
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(20) };

		public static string Rewrite(string url)
		{
			var uri = new Uri(url);
			return Engine.ServerUrl.TrimEnd('/') + uri.PathAndQuery;
		}

		internal static Tuple<long, byte[], string> Send(string url, string method, byte[] body, string contentType, IDictionary<string, string> headers)
		{
			try
			{
				if (url.StartsWith("file://") || !url.Contains("://"))
				{
					string path = url.StartsWith("file://") ? new Uri(url).LocalPath : url;
					return File.Exists(path) ? Tuple.Create(200L, File.ReadAllBytes(path), (string)null) : Tuple.Create(0L, new byte[0], "Cannot connect to destination host");
				}
				var request = new HttpRequestMessage(new HttpMethod(method), Rewrite(url));
				if (body != null)
				{
					request.Content = new ByteArrayContent(body);
					request.Content.Headers.TryAddWithoutValidation("Content-Type", contentType);
				}
				if (headers != null) foreach (var h in headers) request.Headers.TryAddWithoutValidation(h.Key, h.Value);
				using (HttpResponseMessage response = client.Send(request))
				{
					byte[] data;
					using (var ms = new MemoryStream()) { response.Content.ReadAsStream().CopyTo(ms); data = ms.ToArray(); }
					return Tuple.Create((long)response.StatusCode, data, response.IsSuccessStatusCode ? null : (int)response.StatusCode + " " + response.ReasonPhrase);
				}
			}
			catch (Exception ex) when (ex is HttpRequestException || ex is System.Threading.Tasks.TaskCanceledException || ex is IOException || ex is UriFormatException)
			{
				return Tuple.Create(0L, new byte[0], "Cannot connect to destination host");
			}
		}
	}

}

namespace UnityEngine
{
	using UnityEngine.Networking;

	public class WWWForm
	{
		readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
		public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
		internal static string Escape(string s) { return Uri.EscapeDataString(s ?? ""); }
		public byte[] data { get { return Encoding.UTF8.GetBytes(string.Join("&", fields.Select(f => Escape(f.Key) + "=" + Escape(f.Value)))); } }
		public Dictionary<string, string> headers { get { return new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } }; } }
	}

	/// <summary>The old web class: sent when made, answered before the frame goes on.</summary>
	public class WWW : CustomYieldInstruction, IDisposable
	{
		public string url { get; private set; }
		public byte[] bytes { get; private set; }
		public string error { get; private set; }
		public bool isDone { get { return true; } }
		public float progress { get { return 1f; } }
		public override bool keepWaiting { get { return false; } }
		public string text { get { return Encoding.UTF8.GetString(bytes); } }

		public WWW(string url) : this(url, null, null, null) { }
		public WWW(string url, WWWForm form) : this(url, form.data, form.headers, "application/x-www-form-urlencoded") { }
		public WWW(string url, byte[] postData) : this(url, postData, null, "application/x-www-form-urlencoded") { }
		public WWW(string url, byte[] postData, Dictionary<string, string> headers) : this(url, postData, headers, "application/x-www-form-urlencoded") { }
		WWW(string url, byte[] postData, Dictionary<string, string> headers, string contentType)
		{
			this.url = url;
			var h = headers == null ? null : headers.Where(p => p.Key != "Content-Type").ToDictionary(p => p.Key, p => p.Value);
			var result = Web.Send(url, postData == null ? "GET" : "POST", postData, contentType, h);
			bytes = result.Item2;
			error = result.Item3;
		}
		public Texture2D texture { get { var t = new Texture2D(2, 2); t.LoadImage(bytes); return t; } }
		public void LoadImageIntoTexture(Texture2D tex) { tex.LoadImage(bytes); }
		/// <summary>
		/// No bundle is read from the downloaded bytes: the stub returns an empty bundle named
		/// after the file in the URL, while Unity loads the bundle from the data.
		/// </summary>
		public AssetBundle assetBundle { get { return new AssetBundle { name = Path.GetFileName(url) }; } }
		public void Dispose() { }
	}
}

namespace UnityEngine.Audio
{
	public class AudioMixerGroup : Object { public AudioMixer audioMixer; }

	/// <summary>Records its exposed parameters.</summary>
	public class AudioMixer : Object
	{
		public readonly Dictionary<string, float> parameters = new Dictionary<string, float>();
		/// <summary>
		/// Any name is stored and true is returned, where Unity returns false for a parameter the
		/// mixer does not expose.
		/// </summary>
		public bool SetFloat(string name, float value) { parameters[name] = value; return true; }
		public bool GetFloat(string name, out float value) { return parameters.TryGetValue(name, out value); }
		/// <summary>
		/// A new group named after the whole path is always returned, while Unity returns the
		/// mixer's existing matching groups, possibly none.
		/// </summary>
		public AudioMixerGroup[] FindMatchingGroups(string subPath) { return new[] { new AudioMixerGroup { name = subPath, audioMixer = this } }; }
	}
}

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }
	public class ShowOptions { public Action<ShowResult> resultCallback; public string gamerSid; }

	/// <summary>Ad service stand-in: always ready; a shown ad reports Finished on the next frame.</summary>
	public static class Advertisement
	{
		public static bool isInitialized { get { return true; } }
		public static bool isSupported { get { return true; } }
		/// <summary>
		/// The game id and test mode are ignored, and nothing is set up.
		/// </summary>
		public static void Initialize(string gameId) { }
		public static void Initialize(string gameId, bool testMode) { }
		public static bool IsReady() { return true; }
		public static bool IsReady(string placementId) { return true; }
		public static void Show() { Show(null, null); }
		public static void Show(string placementId) { Show(placementId, null); }
		public static void Show(string placementId, ShowOptions showOptions)
		{
			Debug.Log("Ad shown: " + placementId);
			if (showOptions == null || showOptions.resultCallback == null) return;
			var go = new GameObject("AdFinished");
			go.AddComponent<AdResult>().callback = showOptions.resultCallback;
		}
		class AdResult : MonoBehaviour
		{
			public Action<ShowResult> callback;
			void Update() { Destroy(gameObject); callback(ShowResult.Finished); }
		}
	}
}

namespace UnityEngine.Purchasing
{
	public enum ProductType { Consumable, NonConsumable, Subscription }
	public enum PurchaseProcessingResult { Complete, Pending }
	public enum PurchaseFailureReason { PurchasingUnavailable, ExistingPurchasePending, ProductUnavailable, SignatureInvalid, UserCancelled, PaymentDeclined, DuplicateTransaction, Unknown }
	public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }

	public interface IStoreListener
	{
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed(InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
		void OnPurchaseFailed(Product i, PurchaseFailureReason p);
	}
	public interface IStoreExtension { }
	public interface IAppleExtensions : IStoreExtension { void RestoreTransactions(Action<bool> callback); }
	public interface IExtensionProvider { T GetExtension<T>() where T : IStoreExtension; }
	public interface IStoreController
	{
		ProductCollection products { get; }
		void InitiatePurchase(Product product);
		void InitiatePurchase(string productId);
		void ConfirmPendingPurchase(Product product);
	}

	public class ProductDefinition { public string id; public string storeSpecificId; public ProductType type; }
	public class ProductMetadata
	{
		/// <summary>
		/// Every product gets this fixed price and currency, not the store's values as in Unity.
		/// </summary>
		public string localizedPriceString = "$0.99", localizedTitle = "", localizedDescription = "", isoCurrencyCode = "USD";
		public decimal localizedPrice = 0.99m;
	}
	public class Product
	{
		public ProductDefinition definition;
		public ProductMetadata metadata = new ProductMetadata();
		public bool availableToPurchase = true;
		public bool hasReceipt;
		public string transactionID, receipt;
	}
	public class ProductCollection
	{
		internal readonly List<Product> list = new List<Product>();
		public Product WithID(string id) { return list.FirstOrDefault(p => p.definition.id == id); }
		public Product[] all { get { return list.ToArray(); } }
	}
	public class PurchaseEventArgs
	{
		public Product purchasedProduct { get; private set; }
		internal PurchaseEventArgs(Product product) { purchasedProduct = product; }
	}

	public class StandardPurchasingModule { public static StandardPurchasingModule Instance() { return new StandardPurchasingModule(); } }
	public class ConfigurationBuilder
	{
		internal readonly List<ProductDefinition> products = new List<ProductDefinition>();
		public static ConfigurationBuilder Instance(StandardPurchasingModule module) { return new ConfigurationBuilder(); }
		public ConfigurationBuilder AddProduct(string id, ProductType type) { products.Add(new ProductDefinition { id = id, storeSpecificId = id, type = type }); return this; }
	}

	/// <summary>Billing stand-in: initialises with the products added; a purchase answers unpaid
	/// (OnPurchaseFailed) on the next frame. Only a test's own call to AnswerPaid makes the next one paid.</summary>
	public static class UnityPurchasing
	{
		static bool paidOnce;
		public static void AnswerPaid() { paidOnce = true; }

		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			var store = new Store { listener = listener };
			foreach (ProductDefinition d in builder.products) store.products.list.Add(new Product { definition = d });
			listener.OnInitialized(store, store);
		}

		class Store : IStoreController, IExtensionProvider, IAppleExtensions
		{
			internal IStoreListener listener;
			public ProductCollection products { get; } = new ProductCollection();
			public void InitiatePurchase(string productId) { InitiatePurchase(products.WithID(productId)); }
			public void InitiatePurchase(Product product)
			{
				bool paid = paidOnce;
				paidOnce = false;
				// The value that ProcessPurchase returns is ignored, and the product never gets a
				// receipt or transaction id, unlike in Unity.
				if (paid) listener.ProcessPurchase(new PurchaseEventArgs(product));
				else listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
			}
			/// <summary>
			/// Does nothing here.
			/// </summary>
			public void ConfirmPendingPurchase(Product product) { }
			public T GetExtension<T>() where T : IStoreExtension { return (T)(object)this; }
			/// <summary>
			/// Always reports false and restores nothing, where Unity reports whether the restore
			/// worked.
			/// </summary>
			public void RestoreTransactions(Action<bool> callback) { callback(false); }
		}
	}
}
