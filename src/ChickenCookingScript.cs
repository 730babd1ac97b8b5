/*
 * Attaches an empty OnEnable handler, so enabling the component runs nothing.
 */
using UnityEngine;

public class ChickenCookingScript : MonoBehaviour
{
	private void OnEnable()
	{
	}
}
