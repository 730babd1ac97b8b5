using System.Collections.Generic;
using UnityEngine;

public class BirdParent : MonoBehaviour
{
    public GameObject[] birds;
    /// <summary>
    /// Pool of group numbers not currently flying. Each must be a valid index into birds.
    /// </summary>
    public List<int> birdsGroup = new List<int>() { 0, 1, 2 };
    public int groupNumber;
    // Start is called before the first frame update
    void Start()
    {
        // Starts one random group and takes it out of the pool.
        groupNumber = birdsGroup[Random.Range(0, birdsGroup.Count)];
        birdsGroup.Remove(groupNumber);
        startBirdFlyFunction(groupNumber);
    }
    
    public void startBirdFlyFunction(int num)
    {
        birds[num].SetActive(true);
    }
}
