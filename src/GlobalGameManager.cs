/*
 * Stores which arena this object uses, or NONE, as an inspector field.
 */
using UnityEngine;

public class GlobalGameManager : MonoBehaviour
{
	public GlobalGameManager.Arena myArena;

	public enum Arena
	{
		NONE,
		Arena01,
		Arena02,
		Arena03,
		Arena04
	}
}
