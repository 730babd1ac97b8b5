// Stand-in for the Unity engine's UI (UnityEngine.UI) and events (UnityEngine.Events): plain state
// holders; a Button's onClick runs when the host taps it.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);

	/// <summary>Instantiate copies an event with its listeners; one on an object of the cloned tree calls the clone's copy (Unity's persistent calls).</summary>
	internal interface IListenerCopy { object CopyFor(Dictionary<object, object> map); }

	[Serializable]
	public class UnityEvent : IListenerCopy
	{
		readonly List<UnityAction> listeners = new List<UnityAction>();
		object IListenerCopy.CopyFor(Dictionary<object, object> map)
		{
			var copy = (UnityEvent)Activator.CreateInstance(GetType(), true);
			// Every listener is copied, including those added by AddListener, whereas Unity clones
			// only the persistent listeners set in the editor.
			foreach (UnityAction a in listeners) copy.listeners.Add(a.Target != null && map.TryGetValue(a.Target, out object t) ? (UnityAction)Delegate.CreateDelegate(typeof(UnityAction), t, a.Method) : a);
			return copy;
		}
		public void AddListener(UnityAction call) { listeners.Add(call); }
		public void RemoveListener(UnityAction call) { listeners.Remove(call); }
		public void RemoveAllListeners() { listeners.Clear(); }
		public void Invoke()
		{
			foreach (UnityAction a in listeners.ToArray())
			{
				try { a(); }
				catch (Exception ex) { Debug.LogException(ex); }
			}
		}
	}

	[Serializable]
	public class UnityEvent<T0> : IListenerCopy
	{
		readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
		object IListenerCopy.CopyFor(Dictionary<object, object> map)
		{
			var copy = (UnityEvent<T0>)Activator.CreateInstance(GetType(), true);
			foreach (UnityAction<T0> a in listeners) copy.listeners.Add(a.Target != null && map.TryGetValue(a.Target, out object t) ? (UnityAction<T0>)Delegate.CreateDelegate(typeof(UnityAction<T0>), t, a.Method) : a);
			return copy;
		}
		public void AddListener(UnityAction<T0> call) { listeners.Add(call); }
		public void RemoveListener(UnityAction<T0> call) { listeners.Remove(call); }
		public void RemoveAllListeners() { listeners.Clear(); }
		public void Invoke(T0 arg)
		{
			foreach (UnityAction<T0> a in listeners.ToArray())
			{
				try { a(arg); }
				catch (Exception ex) { Debug.LogException(ex); }
			}
		}
	}
}

namespace UnityEngine.UI
{
	using UnityEngine.Events;

	public class UIBehaviour : MonoBehaviour { }

	public class Graphic : UIBehaviour
	{
		public Color color = Color.white;
		public bool raycastTarget = true;
		public Material material;
		public RectTransform rectTransform { get { return (RectTransform)transform; } }
		/// <summary>
		/// Alpha is set on color at once, and duration is ignored; Unity instead fades the
		/// renderer's alpha over the duration and leaves color unchanged.
		/// </summary>
		public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) { color.a = alpha; }
		public void SetAllDirty() { }
	}
	public class MaskableGraphic : Graphic { }

	public class Image : MaskableGraphic
	{
		public enum Type { Simple, Sliced, Tiled, Filled }
		public enum FillMethod { Horizontal, Vertical, Radial90, Radial180, Radial360 }
		public Sprite sprite;
		public Sprite overrideSprite;
		public Type type;
		public FillMethod fillMethod;
		public bool preserveAspect, fillClockwise = true;
		float fill = 1f;
		public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
		public Texture mainTexture { get { return sprite != null ? sprite.texture : null; } }
		/// <summary>
		/// Does nothing.
		/// </summary>
		public void SetNativeSize() { }
	}
	public class RawImage : MaskableGraphic { public Texture texture; }

	public class Text : MaskableGraphic
	{
		public string text = "";
		public int fontSize = 14;
		public Font font;
		public TextAnchor alignment;
		public bool supportRichText = true;
	}

	public class Selectable : UIBehaviour
	{
		public bool interactable = true;
		public Graphic targetGraphic;
		public Image image { get { return targetGraphic as Image; } set { targetGraphic = value; } }
		public bool IsInteractable() { return interactable && isActiveAndEnabled; }
		/// <summary>
		/// Does nothing.
		/// </summary>
		public void Select() { }
	}

	public class Button : Selectable
	{
		[Serializable] public class ButtonClickedEvent : UnityEvent { }
		public ButtonClickedEvent onClick = new ButtonClickedEvent();
	}

	public class Toggle : Selectable
	{
		[Serializable] public class ToggleEvent : UnityEvent<bool> { }
		public ToggleEvent onValueChanged = new ToggleEvent();
		bool on;
		public bool isOn { get { return on; } set { if (on == value) return; on = value; onValueChanged.Invoke(value); } }
	}

	public class Slider : Selectable
	{
		[Serializable] public class SliderEvent : UnityEvent<float> { }
		public SliderEvent onValueChanged = new SliderEvent();
		public float minValue, maxValue = 1f;
		public bool wholeNumbers;
		float current;
		public float value
		{
			get { return current; }
			set
			{
				float v = Mathf.Clamp(value, minValue, maxValue);
				if (wholeNumbers) v = Mathf.Round(v);
				if (v == current) return;
				current = v;
				onValueChanged.Invoke(v);
			}
		}
		public float normalizedValue { get { return maxValue == minValue ? 0 : (value - minValue) / (maxValue - minValue); } set { this.value = minValue + (maxValue - minValue) * value; } }
	}

	public class Scrollbar : Selectable
	{
		[Serializable] public class ScrollEvent : UnityEvent<float> { }
		public ScrollEvent onValueChanged = new ScrollEvent();
		float current;
		public float size = 0.2f;
		public float value { get { return current; } set { float v = Mathf.Clamp01(value); if (v == current) return; current = v; onValueChanged.Invoke(v); } }
	}
}

namespace UnityEngine
{
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	public class GUIStyleState { public Color textColor; }
	public class GUIStyle { public TextAnchor alignment; public int fontSize; public GUIStyleState normal = new GUIStyleState(); }
	/// <summary>
	/// Draws nothing.
	/// </summary>
	public static class GUI { public static void Label(Rect position, string text, GUIStyle style) { } }
	public static class GUIUtility { public static string systemCopyBuffer = ""; }
	public class TextEditor
	{
		public string text = "";
		public void SelectAll() { }
		public void Copy() { GUIUtility.systemCopyBuffer = text; }
	}
	public class Canvas : Behaviour { public int sortingOrder; public Camera worldCamera; }
}
