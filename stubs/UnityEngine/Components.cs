// Stand-in for the Unity engine: renderers, assets, animation, audio, particles and lights as
// plain state holders (no renderer, no audio output), Resources and AssetBundle placeholders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width = 2, height = 2;
	}
	public class Texture2D : Texture
	{
		public byte[] data = new byte[0];
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height) { }
		/// <summary>
		/// Unlike Unity, which decodes the image and resizes the texture, this keeps the bytes as
		/// given, leaves width and height unchanged and reports success for any non-empty array.
		/// </summary>
		public bool LoadImage(byte[] bytes) { data = bytes ?? new byte[0]; return data.Length > 0; }
		public byte[] EncodeToPNG() { return data; }
		public void Apply() { }
	}
	public enum TextureFormat { ARGB32, RGB24, RGBA32, DXT1 }
	public class Sprite : Object
	{
		public Texture2D texture;
		public Rect rect;
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite { texture = texture, rect = rect, name = texture != null ? texture.name : "" }; }
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) { return Create(texture, rect, pivot); }
	}
	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Material() { }
		public Material(Material source) { color = source.color; mainTexture = source.mainTexture; }
	}
	public class Font : Object { }
	public class AudioClip : Object { public float length = 1f; }
	public class RuntimeAnimatorController : Object { }
	public class AnimationClip : Object { public float length = 1f; }

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
		public Material sharedMaterial;
		public string sortingLayerName = "Default";
		public int sortingOrder;
		/// <summary>
		/// Unity counts a renderer visible only when a camera sees it; here it only needs to be
		/// enabled on an active object.
		/// </summary>
		public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
	}
	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
		public bool flipX, flipY;
	}
	public class MeshRenderer : Renderer { }
	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
		public int fontSize;
	}

	public struct AnimatorStateInfo
	{
		internal string state;
		public float normalizedTime;
		public float length;
		public bool IsName(string name) { return state == name; }
	}

	/// <summary>Records its parameters and the state asked to play.</summary>
	public class Animator : Behaviour
	{
		public RuntimeAnimatorController runtimeAnimatorController;
		public float speed = 1f;
		public readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		public string playing = "";
		public void SetBool(string name, bool value) { parameters[name] = value; }
		public bool GetBool(string name) { object v; return parameters.TryGetValue(name, out v) && (bool)v; }
		public void SetInteger(string name, int value) { parameters[name] = value; }
		public int GetInteger(string name) { object v; return parameters.TryGetValue(name, out v) ? (int)v : 0; }
		public void SetFloat(string name, float value) { parameters[name] = value; }
		public float GetFloat(string name) { object v; return parameters.TryGetValue(name, out v) ? (float)v : 0f; }
		/// <summary>
		/// Unlike Unity, where a transition consumes the trigger, it stays set until ResetTrigger
		/// or Rebind.
		/// </summary>
		public void SetTrigger(string name) { parameters[name] = true; }
		public void ResetTrigger(string name) { parameters.Remove(name); }
		public void Play(string stateName) { playing = stateName; }
		public void Play(string stateName, int layer) { playing = stateName; }
		public void Play(string stateName, int layer, float normalizedTime) { playing = stateName; }
		public void Rebind() { parameters.Clear(); }
		/// <summary>
		/// Always normalizedTime 1 and length 1, so any state reads as already finished; Unity
		/// reports the real progress.
		/// </summary>
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo { state = playing, normalizedTime = 1f, length = 1f }; }
	}

	public class Animation : Behaviour
	{
		public AnimationClip clip;
		public string playing;
		public bool isPlaying { get { return playing != null; } }
		public bool Play() { playing = clip != null ? clip.name : ""; return true; }
		public bool Play(string animation) { playing = animation; return true; }
		public void Stop() { playing = null; }
		public void Stop(string name) { playing = null; }
		public bool IsPlaying(string name) { return playing == name; }
	}

	/// <summary>Records what it plays; plays for the clip's length of simulated time.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f, pitch = 1f;
		public bool mute, loop, playOnAwake = true;
		public Audio.AudioMixerGroup outputAudioMixerGroup;
		public readonly List<AudioClip> played = new List<AudioClip>();
		float playingUntil = -1f;
		public bool isPlaying { get { return playingUntil >= 0 && (loop || Time.time < playingUntil); } }
		public void Play() { played.Add(clip); playingUntil = Time.time + (clip != null ? clip.length : 0f); }
		public void Play(ulong delay) { Play(); }
		public void PlayOneShot(AudioClip c) { played.Add(c); }
		public void PlayOneShot(AudioClip c, float volumeScale) { played.Add(c); }
		public void Stop() { playingUntil = -1f; }
		/// <summary>
		/// Unity's Pause keeps the playback position; here it acts as Stop.
		/// </summary>
		public void Pause() { playingUntil = -1f; }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public bool isStopped { get { return !isPlaying; } }
		public MainModule main { get { return new MainModule(this); } }
		public void Play() { isPlaying = true; }
		public void Play(bool withChildren) { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void Stop(bool withChildren) { isPlaying = false; }
		public void Clear() { }
		public void Pause() { isPlaying = false; }
		public void Simulate(float t) { }
		public void Emit(int count) { }
		public struct MainModule
		{
			readonly ParticleSystem ps;
			internal MainModule(ParticleSystem ps) { this.ps = ps; }
			public MinMaxGradient startColor { get { return ps.startColor; } set { ps.startColor = value; } }
			public float duration { get { return 1f; } }
			public bool loop { get { return ps.loop; } set { ps.loop = value; } }
		}
		internal MinMaxGradient startColor;
		internal bool loop;
		public struct MinMaxGradient
		{
			public Color color;
			public MinMaxGradient(Color color) { this.color = color; }
			public static implicit operator MinMaxGradient(Color color) { return new MinMaxGradient(color); }
		}
	}

	public class Light : Behaviour
	{
		public float intensity = 1f, range = 10f;
		public Color color = Color.white;
	}

	/// <summary>No Java VM here: calls do nothing and give default values.</summary>
	public class AndroidJavaObject : IDisposable
	{
		public AndroidJavaObject(string className, params object[] args) { }
		public T Call<T>(string methodName, params object[] args) { Debug.Log("Android call " + methodName); return default(T); }
		public void Call(string methodName, params object[] args) { Debug.Log("Android call " + methodName); }
		public T GetStatic<T>(string fieldName) { return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(fieldName) : default(T); }
		public void Dispose() { }
	}
	public class AndroidJavaClass : AndroidJavaObject { public AndroidJavaClass(string className) : base(className) { } }

	/// <summary>Placeholders with the asked-for names; a host may register real objects (prefabs) under a name.</summary>
	public static class Resources
	{
		static readonly Dictionary<string, Object> registered = new Dictionary<string, Object>();
		public static void Register(string path, Object obj) { registered[path] = obj; }
		internal static void Clear() { registered.Clear(); }
		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
		public static Object Load(string path, Type type)
		{
			Object o;
			if (registered.TryGetValue(path, out o) && type.IsInstanceOfType(o)) return o;
			// An unknown path gives a named placeholder, where Unity returns null.
			return Placeholder(type, Path.GetFileName(path));
		}
		/// <summary>
		/// Always empty, unlike Unity, which returns the assets under the path.
		/// </summary>
		public static T[] LoadAll<T>(string path) where T : Object { return new T[0]; }
		public static T[] FindObjectsOfTypeAll<T>() where T : Object
		{
			return Engine.AllObjects().SelectMany(g => new Object[] { g }.Concat(g.components)).OfType<T>().ToArray();
		}
		internal static Object Placeholder(Type type, string name)
		{
			if (type == typeof(Object) || type == typeof(Texture)) type = typeof(Texture2D);
			if (type == typeof(GameObject)) { var go = new GameObject(name); go.SetActive(false); go.keep = true; return go; }
			if (type == typeof(Texture2D)) return new Texture2D(2, 2) { name = name };
			var o = (Object)Activator.CreateInstance(type, true);
			o.name = name;
			if (o is Sprite s) s.texture = new Texture2D(2, 2) { name = name };
			return o;
		}
		public static AsyncOperation UnloadUnusedAssets() { var op = new AsyncOperation(); op.Finish(); return op; }
	}

	/// <summary>A bundle file read from disk; its assets are blank placeholders with the names asked for.</summary>
	public class AssetBundle : Object
	{
		public static AssetBundle LoadFromFile(string path)
		{
			if (!File.Exists(path)) { Debug.LogError("Unable to open archive file: " + path); return null; }
			return new AssetBundle { name = Path.GetFileName(path) };
		}
		/// <summary>
		/// The bytes are not read; the bundle is an empty placeholder whatever they hold.
		/// </summary>
		public static AssetBundle LoadFromMemory(byte[] binary) { return new AssetBundle(); }
		public T LoadAsset<T>(string name) where T : Object { return (T)Resources.Placeholder(typeof(T), name); }
		public Object LoadAsset(string name) { return Resources.Placeholder(typeof(Object), name); }
		public Object LoadAsset(string name, Type type) { return Resources.Placeholder(type, name); }
		public T[] LoadAssetWithSubAssets<T>(string name) where T : Object { return new[] { LoadAsset<T>(name) }; }
		public Object[] LoadAssetWithSubAssets(string name) { return new[] { LoadAsset(name) }; }
		public string[] GetAllScenePaths() { return new string[0]; }
		/// <summary>
		/// Does nothing; in Unity this frees the bundle and, with true, also its loaded assets.
		/// </summary>
		public void Unload(bool unloadAllLoadedObjects) { }
	}
}
