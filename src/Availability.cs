/*
 * Unity component that only holds two public flags and an integer index, with no behavior of its
 * own.
 */
using UnityEngine;


public class Availability : MonoBehaviour
{
  public bool available = false;
  [Header("Is lock _____________________________________________________")]
  public bool isLock;
  public int myPositionInArray;
}
