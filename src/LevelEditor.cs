/*
 * Inspector-filled lists of level goals, timers and customer counts, with no logic of their own.
 */
using System.Collections.Generic;
using UnityEngine;

public class LevelEditor : MonoBehaviour
{
    public List<int> LevelGoal;
    public List<int> LevelTimer;
    public List<int> CustomerNumber;



}
