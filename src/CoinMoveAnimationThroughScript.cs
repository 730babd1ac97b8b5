using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Moves the coin through six points in order, grants the reward chosen by freeCoinNum, then flies
/// it to the top-panel coin icon and hides itself.
/// </summary>
public class CoinMoveAnimationThroughScript : MonoBehaviour
{
    public Transform[] points;

    Vector3 pos;
    public float speed =2f;
    /// <summary>
    /// Static, so every coin shares one value; set it before enabling. 1 gives main-menu coins, 2
    /// free coins and 3 one gem. Any other value grants nothing.
    /// </summary>
    public static int freeCoinNum=0;
    // Start is called before the first frame update
    void Start()
    {
    
        // pos is taken once, in Start, and OnDisable puts the coin back there, so each later
        // enable replays from the same spot.
        pos = this.transform.position;
    }

    private void OnEnable()
    {
        StartCoroutine(moveCoins());
    }
    IEnumerator moveCoins()
    {
        // points needs at least six entries. Each leg ends within 0.01 units of its point, and
        // speed is in units per second.
        while (Vector3.Distance(this.transform.position, points[0].position) > 0.01f)
        {
            this.transform.position = Vector3.MoveTowards(this.transform.position, points[0].position, speed * Time.deltaTime);
            yield return 0;
        }
        while (Vector3.Distance(this.transform.position, points[1].position) > 0.01f)
        {
            this.transform.position = Vector3.MoveTowards(this.transform.position, points[1].position, speed * Time.deltaTime);
            yield return 0;
        }
        while (Vector3.Distance(this.transform.position, points[2].position) > 0.01f)
        {
            this.transform.position = Vector3.MoveTowards(this.transform.position, points[2].position, speed * Time.deltaTime);
            yield return 0;
        }
        while (Vector3.Distance(this.transform.position, points[3].position) > 0.01f)
        {
            this.transform.position = Vector3.MoveTowards(this.transform.position, points[3].position, speed * Time.deltaTime);
            yield return 0;
        }
        while (Vector3.Distance(this.transform.position, points[4].position) > 0.01f)
        {
            this.transform.position = Vector3.MoveTowards(this.transform.position, points[4].position, speed * Time.deltaTime);
            yield return 0;
        }
        while (Vector3.Distance(this.transform.position, points[5].position) > 0.01f)
        {
            this.transform.position = Vector3.MoveTowards(this.transform.position, points[5].position, speed * Time.deltaTime);
            yield return 0;
        }
        // The reward is granted once, when the coin reaches the last point and before the final
        // flight. If the coin is disabled earlier, nothing is granted.
        switch (freeCoinNum) {
            case 1:
                AdsManagerScript.instance.coinOnMainMenu();
                break;
               
            case 2:
                AdsManagerScript.instance.freeCoin();
                break;
            case 3:
                AdsManagerScript.instance.freeGem();
                break;
        }
        while (Vector3.Distance(this.transform.position, DynamicUIScript.instance.goldCoinPosOnTopPanel.position) > 0.05f)
        {
            this.transform.position = Vector3.MoveTowards(this.transform.position, DynamicUIScript.instance.goldCoinPosOnTopPanel.position, speed * Time.deltaTime);
            yield return 0;
        }

        this.gameObject.SetActive(false);
    }
    private void OnDisable()
    {
        this.transform.position = new Vector3(pos.x, pos.y, pos.z);
    }
}
