// Stand-in for the TouchScript library's gestures (PressGesture, ReleaseGesture, TransformGesture),
// driven by the engine stand-in's pointer (UnityEngine.Input.Pointer).
using System;
using UnityEngine;

namespace TouchScript.Gestures
{
	/// <summary>
	/// Base of the gestures. While enabled it follows the pointer: a press on its object or on one of
	/// the object's children belongs to it until the release.
	/// </summary>
	public abstract class Gesture : MonoBehaviour
	{
		internal GameObject pressedObject;
		bool pressed;
		Vector3 lastPosition;

		void OnEnable()
		{
			Input.Pointer += onPointer;
		}

		void OnDisable()
		{
			Input.Pointer -= onPointer;
			pressed = false;
		}

		void onPointer(TouchPhase phase, Vector3 position, GameObject target)
		{
			if (phase == TouchPhase.Began)
			{
				// A disabled collider takes no touch (the game disables one to lock a tray or machine).
				pressed = isActiveAndEnabled && target != null && target.transform.IsChildOf(transform) && !(target.GetComponent<Collider>() is Collider hit && !hit.enabled);
				if (!pressed)
					return;
				pressedObject = target;
				lastPosition = position;
				began();
			}
			else if (pressed && phase == TouchPhase.Moved)
			{
				Vector3 delta = position - lastPosition;
				lastPosition = position;
				moved(delta);
			}
			else if (pressed && phase == TouchPhase.Ended)
			{
				pressed = false;
				ended();
			}
		}

		internal virtual void began() { }
		internal virtual void moved(Vector3 delta) { }
		internal virtual void ended() { }
	}

	/// <summary>Raises Pressed when the pointer goes down on its object or a child.</summary>
	public class PressGesture : Gesture
	{
		public event EventHandler<EventArgs> Pressed;

		internal override void began()
		{
			Pressed?.Invoke(this, EventArgs.Empty);
		}
	}

	/// <summary>Raises Released when the pointer that went down on its object or a child comes up.</summary>
	public class ReleaseGesture : Gesture
	{
		public event EventHandler<EventArgs> Released;

		internal override void ended()
		{
			Released?.Invoke(this, EventArgs.Empty);
		}
	}
}

namespace TouchScript.Gestures.TransformGestures
{
	/// <summary>
	/// While the pointer is held, moves its object by the pointer's movement (x and y; z unchanged).
	/// An enabled TransformGesture nearer the pressed object takes the movement instead.
	/// </summary>
	public class TransformGesture : Gesture
	{
		internal override void moved(Vector3 delta)
		{
			for (Transform t = pressedObject.transform; t != null && t != transform; t = t.parent)
				foreach (TransformGesture g in t.GetComponents<TransformGesture>())
					if (g.isActiveAndEnabled)
						return;
			transform.position += new Vector3(delta.x, delta.y, 0f);
		}
	}
}
