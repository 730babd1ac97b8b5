 
/*
 * Every instance's LevelNumber reads and writes one static field, so all instances share the
 * value.
 */
using UnityEngine;

using UnityEngine.UI;

public class LevelSelectScript 
{

    private static string levelNumber;

    public string LevelNumber
    {
        get
        {
            return levelNumber;
        }

        set
        {
            levelNumber = value;
        }
    }

   



}
