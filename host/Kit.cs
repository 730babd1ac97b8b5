// The scene builders' shared helper: makes named objects, adds the game's components and fills a
// component's still-unassigned art and widget fields with blank placeholders named after the field.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

namespace Host
{
	public static class Kit
	{
		public static GameObject Obj(string name, Transform parent = null, string tag = null, bool active = true)
		{
			var go = new GameObject(name);
			if (parent != null) go.transform.SetParent(parent, false);
			if (tag != null) go.tag = tag;
			go.SetActive(active);
			return go;
		}

		public static GameObject Obj(string name, GameObject parent, string tag = null, bool active = true) { return Obj(name, parent != null ? parent.transform : null, tag, active); }

		public static T Add<T>(string name, GameObject parent = null, bool active = true) where T : Component
		{
			return Obj(name, parent, null, active).AddComponent<T>();
		}

		/// <summary>Adds a component and fills its unassigned art and widget fields (see Fill).</summary>
		public static T Script<T>(GameObject go, Dictionary<string, int> lengths = null) where T : Component
		{
			T c = go.AddComponent<T>();
			Fill(c, lengths);
			return c;
		}

		public static Sprite Sprite(string name) { return new Sprite { name = name, texture = new Texture2D(2, 2) { name = name } }; }

		/// <summary>Blank placeholders for null fields of art types (sprites, clips, materials, controllers)
		/// and widget types (Text, Image, Button, ...: a child named after the field); GameObject fields get
		/// an inactive child (a panel). Arrays get the length given for the field's name, or 4.</summary>
		public static void Fill(Component c, Dictionary<string, int> lengths = null)
		{
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			{
				if (!(f.IsPublic || f.IsDefined(typeof(SerializeField), false)) || f.IsInitOnly) continue;
				Type t = f.FieldType;
				object v = f.GetValue(c);
				if (t.IsArray && Placeable(t.GetElementType()))
				{
					var a = (Array)v;
					if (a != null && a.Length > 0)
					{
						for (int i = 0; i < a.Length; i++) if (IsNull(a.GetValue(i))) a.SetValue(Make(t.GetElementType(), f.Name + i, c), i);
						continue;
					}
					int n = lengths != null && lengths.ContainsKey(f.Name) ? lengths[f.Name] : 4;
					a = Array.CreateInstance(t.GetElementType(), n);
					for (int i = 0; i < n; i++) a.SetValue(Make(t.GetElementType(), f.Name + i, c), i);
					f.SetValue(c, a);
				}
				else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) && Placeable(t.GetGenericArguments()[0]) && lengths != null && lengths.ContainsKey(f.Name))
				{
					var list = (System.Collections.IList)Activator.CreateInstance(t);
					for (int i = 0; i < lengths[f.Name]; i++) list.Add(Make(t.GetGenericArguments()[0], f.Name + i, c));
					f.SetValue(c, list);
				}
				else if (Placeable(t) && IsNull(v)) f.SetValue(c, Make(t, f.Name, c));
			}
		}

		static bool IsNull(object v) { return v == null || (v is UnityEngine.Object o && !o); }

		static readonly Type[] art = { typeof(Sprite), typeof(Texture2D), typeof(Texture), typeof(AudioClip), typeof(Material), typeof(RuntimeAnimatorController), typeof(AudioMixer), typeof(AudioMixerGroup), typeof(Font), typeof(AnimationClip) };
		static readonly Type[] widgets = { typeof(Text), typeof(Image), typeof(Button), typeof(Slider), typeof(Scrollbar), typeof(Toggle), typeof(Animator), typeof(Animation), typeof(AudioSource), typeof(SpriteRenderer), typeof(ParticleSystem), typeof(RectTransform), typeof(Transform), typeof(TextMesh), typeof(Light), typeof(RawImage) };

		static bool Placeable(Type t) { return art.Contains(t) || widgets.Contains(t) || t == typeof(GameObject); }

		static object Make(Type t, string name, Component owner)
		{
			if (t == typeof(GameObject)) return Obj(name, owner.gameObject, null, false);
			if (t == typeof(Transform) || t == typeof(RectTransform)) return Obj(name, owner.gameObject).transform;
			if (widgets.Contains(t)) return Obj(name, owner.gameObject).AddComponent(t);
			if (t == typeof(Sprite)) return Sprite(name);
			if (t == typeof(Texture) || t == typeof(Texture2D)) return new Texture2D(2, 2) { name = name };
			var o = (UnityEngine.Object)Activator.CreateInstance(t == typeof(RuntimeAnimatorController) ? typeof(RuntimeAnimatorController) : t, true);
			o.name = name;
			return o;
		}
	}
}
