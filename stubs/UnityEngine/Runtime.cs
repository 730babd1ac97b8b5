// Stand-in for the Unity engine: Time, Debug, PlayerPrefs (in a file), Application, SystemInfo,
// Screen, coroutine yields, attributes and JsonUtility.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		public static float time { get; private set; }
		public static float unscaledTime { get; private set; }
		public static float realtimeSinceStartup { get; private set; }
		public static float timeSinceLevelLoad { get { return time - levelLoadTime; } }
		public static int frameCount { get; private set; }
		public static float timeScale = 1f;
		public static float fixedDeltaTime = 0.02f;
		static float levelLoadTime;

		/// <summary>
		/// Every clock, realtimeSinceStartup included, moves by exactly the step passed in. In
		/// Unity, realtimeSinceStartup follows the wall clock and ignores frame steps.
		/// </summary>
		internal static void Advance(float step)
		{
			frameCount++;
			unscaledDeltaTime = step;
			deltaTime = step * timeScale;
			time += deltaTime;
			unscaledTime += step;
			realtimeSinceStartup += step;
		}
		internal static void LevelLoaded() { levelLoadTime = time; }
		internal static void Reset() { deltaTime = unscaledDeltaTime = time = unscaledTime = realtimeSinceStartup = levelLoadTime = 0; frameCount = 0; timeScale = 1f; }
	}

	public interface ILogger { bool logEnabled { get; set; } }
	class Logger : ILogger { public bool logEnabled { get; set; } = true; }

	public static class Debug
	{
		public static ILogger unityLogger { get; } = new Logger();
		static void Write(string kind, object message) { if (unityLogger.logEnabled) Engine.Log?.WriteLine(kind + message); }
		public static void Log(object message) { Write("", message); }
		public static void Log(object message, Object context) { Write("", message); }
		public static void LogWarning(object message) { Write("Warning: ", message); }
		public static void LogWarning(object message, Object context) { Write("Warning: ", message); }
		public static void LogError(object message) { Write("Error: ", message); }
		public static void LogError(object message, Object context) { Write("Error: ", message); }
		public static void LogException(Exception exception) { Engine.LogException(exception); }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;

		static string FilePath { get { return Engine.PlayerPrefsFile ?? Path.Combine(Engine.PersistentDataPath, "playerprefs.json"); } }
		internal static void Reload() { values = null; }
		static Dictionary<string, object> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, object>();
				if (File.Exists(FilePath))
					foreach (var p in JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath)))
					{
						string v = p.Value.Substring(2);
						values[p.Key] = p.Value[0] == 'i' ? int.Parse(v) : p.Value[0] == 'f' ? (object)float.Parse(v, CultureInfo.InvariantCulture) : v;
					}
				return values;
			}
		}
		/// <summary>
		/// Every set rewrites the whole file at once, whereas Unity keeps changes in memory until
		/// Save or quit.
		/// </summary>
		static void Set(string key, object value) { Values[key] = value; Save(); }
		// Each value is kept with its kind: "i:", "f:" or "s:".
		public static void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
			File.WriteAllText(FilePath, JsonSerializer.Serialize(Values.ToDictionary(p => p.Key,
				p => p.Value is int i ? "i:" + i : p.Value is float f ? "f:" + f.ToString("R", CultureInfo.InvariantCulture) : "s:" + p.Value)));
		}
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { object v; return Values.TryGetValue(key, out v) && v is int i ? i : defaultValue; }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { object v; return Values.TryGetValue(key, out v) && v is float f ? f : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { object v; return Values.TryGetValue(key, out v) && v is string s ? s : defaultValue; }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteKey(string key) { Values.Remove(key); Save(); }
		public static void DeleteAll() { Values.Clear(); Save(); }
	}

	public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer, LinuxEditor }
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
	public enum SystemLanguage { English, French, German, Spanish, Italian, Portuguese, Russian, Chinese, Japanese, Korean, Arabic, Hindi, Unknown }

	public static class Application
	{
		public static string persistentDataPath { get { Directory.CreateDirectory(Engine.PersistentDataPath); return Engine.PersistentDataPath; } }
		public static string streamingAssetsPath { get { return Engine.StreamingAssetsPath; } }
		public static string dataPath { get { return AppContext.BaseDirectory; } }
		public static RuntimePlatform platform { get { return Engine.Platform; } }
		public static bool isEditor { get { return false; } }
		public static bool isMobilePlatform { get { return Engine.Platform == RuntimePlatform.Android || Engine.Platform == RuntimePlatform.IPhonePlayer; } }
		/// <summary>
		/// Reachability and language are fixed values here, whatever the machine; Unity reports the
		/// device's real state.
		/// </summary>
		public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
		public static SystemLanguage systemLanguage { get { return SystemLanguage.English; } }
		public static string version = "1.0";
		public static int targetFrameRate = -1;
		public static bool runInBackground;
		/// <summary>
		/// Only logs the address; Unity opens it.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }
		public static void Quit() { Engine.QuitRequested = true; }
		public static void LoadLevel(int index) { SceneManagement.SceneManager.LoadScene(index); }
		public static void LoadLevel(string name) { SceneManagement.SceneManager.LoadScene(name); }
		public static AsyncOperation LoadLevelAsync(int index) { return SceneManagement.SceneManager.LoadSceneAsync(index); }
		public static AsyncOperation LoadLevelAsync(string name) { return SceneManagement.SceneManager.LoadSceneAsync(name); }
		public static int loadedLevel { get { return Engine.activeScene; } }
		public static string loadedLevelName { get { return Engine.SceneName(Engine.activeScene); } }
	}

	public static class SystemInfo
	{
		public static string deviceUniqueIdentifier { get { return Engine.DeviceId; } }
		/// <summary>
		/// Device name, model and operating system are fixed texts here, where Unity reads them
		/// from the device.
		/// </summary>
		public static string deviceName { get { return "Stand-in device"; } }
		public static string deviceModel { get { return "Stand-in model"; } }
		public static string operatingSystem { get { return "Android OS (stand-in)"; } }
	}

	public static class Screen
	{
		/// <summary>
		/// These are plain fields set to 1280 by 720 that any code can overwrite. In Unity, width
		/// and height are read-only and follow the real screen.
		/// </summary>
		public static int width = 1280, height = 720;
		public static int sleepTimeout;
	}

	// ---- coroutine yields ----
	public class YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction { internal float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
	public sealed class WaitForEndOfFrame : YieldInstruction { }
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator root;
		internal string methodName;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object wait;
		internal int frame;
		internal float since, sinceReal;
		internal bool done;
	}
	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current { get { return null; } }
		public bool MoveNext() { return keepWaiting; }
		public void Reset() { }
	}
	public class WaitForSecondsRealtime : CustomYieldInstruction
	{
		internal float seconds;
		float until = -1;
		public WaitForSecondsRealtime(float time) { seconds = time; }
		public override bool keepWaiting
		{
			get
			{
				if (until < 0) until = Time.realtimeSinceStartup + seconds;
				return Time.realtimeSinceStartup < until - 1e-4f;
			}
		}
	}
	public sealed class WaitUntil : CustomYieldInstruction
	{
		readonly Func<bool> predicate;
		public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
		public override bool keepWaiting { get { return !predicate(); } }
	}
	public sealed class WaitWhile : CustomYieldInstruction
	{
		readonly Func<bool> predicate;
		public WaitWhile(Func<bool> predicate) { this.predicate = predicate; }
		public override bool keepWaiting { get { return predicate(); } }
	}
	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; protected internal set; }
		public float progress { get; protected internal set; }
		public bool allowSceneActivation = true;
		public int priority;
		public event Action<AsyncOperation> completed;
		internal void Finish() { progress = 1f; isDone = true; completed?.Invoke(this); }
	}

	// ---- attributes ----
	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
	public class PropertyAttribute : Attribute { }
	/// <summary>
	/// These attributes drop their arguments. Unity's HeaderAttribute, SpaceAttribute,
	/// TooltipAttribute and RangeAttribute keep them in public fields.
	/// </summary>
	public sealed class HeaderAttribute : PropertyAttribute { public HeaderAttribute(string header) { } }
	public sealed class SpaceAttribute : PropertyAttribute { public SpaceAttribute() { } public SpaceAttribute(float height) { } }
	public sealed class TooltipAttribute : PropertyAttribute { public TooltipAttribute(string tooltip) { } }
	public sealed class RangeAttribute : PropertyAttribute { public RangeAttribute(float min, float max) { } }

	public static class JsonUtility
	{
		public static string ToJson(object obj) { return ToJson(obj, false); }
		public static string ToJson(object obj, bool prettyPrint)
		{
			return JsonSerializer.Serialize(ToTree(obj), new JsonSerializerOptions { WriteIndented = prettyPrint });
		}
		static object ToTree(object v)
		{
			if (v == null || v is string || v.GetType().IsPrimitive) return v;
			if (v.GetType().IsEnum) return Convert.ToInt32(v);
			if (v is IEnumerable e) return e.Cast<object>().Select(ToTree).ToList();
			var d = new Dictionary<string, object>();
			foreach (FieldInfo f in Engine.SerializedFields(v.GetType()).Reverse()) d[f.Name] = ToTree(f.GetValue(v));
			return d;
		}
		public static T FromJson<T>(string json) { return (T)FromElement(JsonDocument.Parse(json).RootElement, typeof(T)); }
		static object FromElement(JsonElement e, Type t)
		{
			if (t == typeof(string)) return e.ValueKind == JsonValueKind.String ? e.GetString() : e.GetRawText();
			if (t == typeof(bool)) return e.GetBoolean();
			if (t.IsEnum) return Enum.ToObject(t, e.GetInt32());
			if (t.IsPrimitive) return Convert.ChangeType(e.GetDouble(), t);
			if (t.IsArray)
			{
				var items = e.EnumerateArray().Select(x => FromElement(x, t.GetElementType())).ToArray();
				Array a = Array.CreateInstance(t.GetElementType(), items.Length);
				for (int i = 0; i < items.Length; i++) a.SetValue(items[i], i);
				return a;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				var list = (IList)Activator.CreateInstance(t);
				foreach (JsonElement x in e.EnumerateArray()) list.Add(FromElement(x, t.GetGenericArguments()[0]));
				return list;
			}
			object r = Activator.CreateInstance(t, true);
			foreach (FieldInfo f in Engine.SerializedFields(t))
				if (e.TryGetProperty(f.Name, out JsonElement v) && v.ValueKind != JsonValueKind.Null) f.SetValue(r, FromElement(v, f.FieldType));
			return r;
		}
	}
}
