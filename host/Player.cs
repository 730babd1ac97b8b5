// What a player does, as the host's input lines say it: wait, tap, drag and look at objects named
// by their path in the hierarchy. The host's Program and the tests both go through here.
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
	public static class Player
	{
		/// <summary>The object at a path such as "Canvas/Panel/Button" (inactive ones too), or null; a part
		/// "Name[N]" is the N-th (from 0) of the children so named.</summary>
		public static GameObject Find(string path)
		{
			string[] parts = path.Split('/');
			foreach (GameObject root in Resources.FindObjectsOfTypeAll<GameObject>().Where(g => g.transform.parent == null && g.name == parts[0]))
			{
				Transform t = root.transform;
				foreach (string part in parts.Skip(1))
				{
					int open = part.EndsWith("]") ? part.LastIndexOf('[') : -1;
					string name = open > 0 ? part.Substring(0, open) : part;
					t = t.Cast<Transform>().Where(c => c.name == name).Skip(open > 0 ? int.Parse(part.Substring(open + 1, part.Length - open - 2)) : 0).FirstOrDefault();
					if (t == null) break;
				}
				if (t != null) return t.gameObject;
			}
			return null;
		}

		static GameObject Need(string path)
		{
			GameObject go = Find(path);
			if (go == null) throw new System.ArgumentException("no object at " + path);
			return go;
		}

		public static void Wait(float seconds) { Engine.Run(seconds); }

		/// <summary>Presses and releases on the object: its Button, else its gestures or OnMouseDown.</summary>
		public static void Tap(string path)
		{
			GameObject go = Need(path);
			Button button = go.GetComponent<Button>();
			if (button != null)
			{
				if (button.IsInteractable()) button.onClick.Invoke();
				Engine.Step();
				return;
			}
			Input.Press(go.transform.position, go);
			Engine.Step();
			Input.Release();
			Engine.Step();
		}

		/// <summary>Presses on the object, moves onto the target over a few frames and releases there.</summary>
		public static void Drag(string path, string targetPath)
		{
			GameObject go = Need(path), target = Need(targetPath);
			Vector3 from = go.transform.position, to = target.transform.position;
			Input.Press(from, go);
			Engine.Step();
			for (int i = 1; i <= 5; i++)
			{
				Input.Move(Vector3.Lerp(from, to, i / 5f));
				Engine.Step();
			}
			Engine.Step();
			Input.Release();
			Engine.Step();
		}

		/// <summary>The object's active state, text, sprite and children, on one line.</summary>
		public static string Look(string path)
		{
			GameObject go = Find(path);
			if (go == null) return path + ": none";
			var sb = new StringBuilder(path + ": active=" + go.activeInHierarchy);
			Text text = go.GetComponent<Text>();
			if (text != null) sb.Append(" text=\"" + text.text + "\"");
			Sprite sprite = go.GetComponent<Image>()?.sprite ?? go.GetComponent<SpriteRenderer>()?.sprite;
			if (sprite != null) sb.Append(" sprite=" + sprite.name);
			Button button = go.GetComponent<Button>();
			if (button != null) sb.Append(" interactable=" + button.interactable);
			sb.Append(" children=[" + string.Join(", ", go.transform.Cast<Transform>().Select(c => c.name)) + "]");
			return sb.ToString();
		}
	}
}
