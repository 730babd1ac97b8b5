// Stand-in for the Unity engine: pointer input fed by a host, colliders, Physics.Raycast and the
// camera (screen and world points map one to one).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
		public int tapCount;
	}
	public enum KeyCode { None, Space = 32, A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, Escape = 27, Return = 13 }

	/// <summary>One pointer (a finger or the mouse). The host presses, moves and releases it.</summary>
	public static class Input
	{
		static bool down, pressedNow, releasedNow;
		static Vector3 pointer, lastPointer;
		static readonly HashSet<KeyCode> keysNow = new HashSet<KeyCode>();
		static GameObject pressTarget, mouseTarget;

		/// <summary>Raised for a press (Began), a move while held (Moved) and a release (Ended), with the object under the pointer.</summary>
		public static event Action<TouchPhase, Vector3, GameObject> Pointer;

		internal static void Reset() { down = pressedNow = releasedNow = false; keysNow.Clear(); pressTarget = mouseTarget = null; Pointer = null; }

		/// <summary>Presses at a world (= screen) point; target, when given, is the object under it.</summary>
		public static void Press(Vector3 position, GameObject target)
		{
			pointer = lastPointer = position;
			down = pressedNow = true;
			pressTarget = target ?? TopObjectAt(position);
			Pointer?.Invoke(TouchPhase.Began, position, pressTarget);
		}
		public static void Move(Vector3 position)
		{
			if (!down) return;
			pointer = position;
			Pointer?.Invoke(TouchPhase.Moved, position, pressTarget);
		}
		public static void Release()
		{
			if (!down) return;
			down = false;
			releasedNow = true;
			Pointer?.Invoke(TouchPhase.Ended, pointer, pressTarget);
		}
		public static void PressKey(KeyCode key) { keysNow.Add(key); }

		internal static GameObject TopObjectAt(Vector3 position)
		{
			RaycastHit hit;
			return Physics.Raycast(new Ray(new Vector3(position.x, position.y, -10000f), Vector3.forward), out hit) ? hit.collider.gameObject : null;
		}

		internal static void BeginFrame() { }
		internal static void EndFrame() { pressedNow = releasedNow = false; keysNow.Clear(); lastPointer = pointer; }

		// OnMouseDown, OnMouseDrag and OnMouseUp go to the object with a collider under the press.
		internal static void SendMouseMessages()
		{
			if (pressedNow)
			{
				mouseTarget = pressTarget != null && pressTarget.GetComponent<Collider>() is Collider col && col.enabled ? pressTarget : TopObjectAt(pointer);
				Send(mouseTarget, "OnMouseDown");
			}
			else if (down) Send(mouseTarget, "OnMouseDrag");
			if (releasedNow) { Send(mouseTarget, "OnMouseUp"); mouseTarget = null; }
		}
		static void Send(GameObject go, string message)
		{
			if (go == null || !go.activeInHierarchy) return;
			foreach (Component c in go.components.ToList()) if (c is MonoBehaviour mb && mb.isActiveAndEnabled) Engine.Call(mb, message, null);
		}

		public static Vector3 mousePosition { get { return pointer; } }
		/// <summary>
		/// Only button 0 is modelled. Unity also reports the right and middle buttons, which always
		/// read false here.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && pressedNow; }
		public static bool GetMouseButton(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && releasedNow; }
		public static bool GetKeyDown(KeyCode key) { return keysNow.Contains(key); }
		/// <summary>
		/// True only in the frame the key was pressed, the same as GetKeyDown. In Unity, GetKey
		/// stays true for as long as the key is held.
		/// </summary>
		public static bool GetKey(KeyCode key) { return keysNow.Contains(key); }
		public static bool multiTouchEnabled = true;
		public static int touchCount { get { return down || releasedNow ? 1 : 0; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static Touch[] touches
		{
			get
			{
				if (touchCount == 0) return new Touch[0];
				TouchPhase phase = pressedNow ? TouchPhase.Began : releasedNow ? TouchPhase.Ended : pointer != lastPointer ? TouchPhase.Moved : TouchPhase.Stationary;
				return new[] { new Touch { position = pointer, deltaPosition = pointer - lastPointer, phase = phase, tapCount = 1 } };
			}
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default(RaycastHit);
			Bounds b = bounds;
			// Only the x and y of the ray's origin are tested against the bounds, and the ray's
			// direction is ignored. Unity traces the ray along its direction.
			if (ray.origin.x < b.min.x || ray.origin.x > b.max.x || ray.origin.y < b.min.y || ray.origin.y > b.max.y) return false;
			float distance = Math.Abs(b.min.z - ray.origin.z);
			if (distance > maxDistance) return false;
			hitInfo = new RaycastHit { collider = this, point = new Vector3(ray.origin.x, ray.origin.y, b.min.z), distance = distance };
			return true;
		}
	}
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		public override Bounds bounds
		{
			get
			{
				Vector3 s = transform.lossyScale;
				return new Bounds(transform.TransformPoint(center), new Vector3(Math.Abs(s.x * size.x), Math.Abs(s.y * size.y), Math.Max(Math.Abs(s.z * size.z), 1f)));
			}
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;
		public Transform transform { get { return collider != null ? collider.transform : null; } }
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, float.PositiveInfinity); }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default(RaycastHit);
			bool any = false;
			foreach (Collider c in Engine.ActiveColliders().ToList())
			{
				RaycastHit h;
				if (c.Raycast(ray, out h, maxDistance) && (!any || h.distance < hitInfo.distance)) { hitInfo = h; any = true; }
			}
			return any;
		}
		public static bool Raycast(Vector3 origin, Vector3 direction) { RaycastHit h; return Raycast(new Ray(origin, direction), out h); }
	}

	public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f, fieldOfView = 60f;
		public bool orthographic = true;
		public Color backgroundColor = Color.black;
		public CameraClearFlags clearFlags = CameraClearFlags.SolidColor;
		public static Camera main
		{
			get
			{
				var cams = FindObjectsOfType<Camera>();
				return cams.FirstOrDefault(c => c.CompareTag("MainCamera")) ?? cams.FirstOrDefault();
			}
		}
		/// <summary>
		/// Screen and world points are the same here, while Unity maps them through the camera's
		/// projection and position.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 p) { return p; }
		public Vector3 WorldToScreenPoint(Vector3 p) { return p; }
		public Vector3 WorldToViewportPoint(Vector3 p) { return new Vector3(p.x / Screen.width, p.y / Screen.height, p.z); }
		public Ray ScreenPointToRay(Vector3 p) { return new Ray(new Vector3(p.x, p.y, -10000f), Vector3.forward); }
	}
}
