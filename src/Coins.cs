/*
 * Runs one collectible coin: tapping it, or calling OnGameEndClick, marks it collected, returns
 * its slot index to CustomerHandlerScript's free positions, plays a sound, and starts two
 * coroutines. MoveCoins flies the coin along the waypoint path picked by positionTaken and then to
 * the UI coin counter, credits myAmount, bonusVal and xp through GUIScript, and deactivates the
 * object. OnEnable restores the start position and clears the collected flag and rewards, so the
 * same object can be pooled and shown again. A caller has to set the reward fields after enabling,
 * because OnEnable zeroes them.
 */
using System;
using System.Collections;
using TouchScript.Gestures;
using UnityEngine;

public class Coins : MonoBehaviour
{
	/// <summary>
	/// Caches components used by OnEnable; Unity runs Awake before the first OnEnable, so sren and
	/// myAnim are already set when OnEnable needs them.
	/// </summary>
	private void Awake()
	{
		this.myAnim = base.GetComponent<Animator>();
		this.sren = base.GetComponent<SpriteRenderer>();
	}

	private void Start()
	{
		// Each coin overwrites this static on Start, so it points at whichever coin started last.
		Coins._instance = this;
		this.coinsToMoveInitialPosition = base.transform.position;
	}

	private void OnEnable()
	{
		base.GetComponent<PressGesture>().Pressed += this.pressedhandler;
		base.GetComponent<ReleaseGesture>().Released += this.releasedHandler;
		this.coinGlowParticle.SetActive(true);
		base.gameObject.transform.GetChild(1).gameObject.SetActive(false);
		this.sren.enabled = true;
		this.coinCollectedByPlayer = false;
		// OnEnable runs before Start on first activation, so the saved position is still zero here
		// and is captured now; later enables reuse the value captured first.
		if (this.coinsToMoveInitialPosition == Vector3.zero)
		{
			this.coinsToMoveInitialPosition = base.transform.position;
		}
		// Moves a reused coin back from the UI counter, where MoveCoins left it.
		base.transform.position = this.coinsToMoveInitialPosition;
		// Any reward set before enabling is lost here, so values must be assigned after
		// SetActive(true).
		this.myAmount = 0;
		this.bonusVal = 0;
		this.xp = 0;
		this.myAnim.enabled = true;
	}

	private void OnDisable()
	{
	}

	/// <summary>
	/// Hides the sprite, shows the second child for the flight, and steps toward each waypoint once
	/// per frame, so the speed does not depend on frame rate.
	/// </summary>
	private IEnumerator MoveCoins()
	{
		this.count = 0;
		this.sren.enabled = false;
		base.gameObject.transform.GetChild(1).gameObject.SetActive(true);
		Vector3 finalPos = this.uiCoins.transform.position;
		// Keeps the coin's own z so only x and y move toward the counter.
		finalPos = new Vector3(finalPos.x, finalPos.y, this.coinsToMoveInitialPosition.z);
		int num = this.positionTaken;
		// positionTaken picks the path: 0 uses four Coin1Trans points, 1 three Coin2Trans, 2 five
		// Coin3Trans, 3 seven Coin4Trans; any other value skips all movement and pays out at once.
		// Each array needs at least that many entries.
		switch (num)
		{
		case 0:
			// The first waypoint needs a 0.01 match, the middle ones only 0.05. With
			// speedOfCoinParticle 5 and deltaTime 0.02, each frame moves 0.1 units.
			while (Vector3.Distance(base.transform.position, this.Coin1Trans[0].position) > 0.01f)
			{
				base.transform.position = Vector3.MoveTowards(base.transform.position, this.Coin1Trans[0].position, this.speedOfCoinParticle * Time.deltaTime);
				yield return 0;
			}
			while (Vector3.Distance(base.transform.position, this.Coin1Trans[1].position) > 0.05f)
			{
				base.transform.position = Vector3.MoveTowards(base.transform.position, this.Coin1Trans[1].position, this.speedOfCoinParticle * Time.deltaTime);
				yield return 0;
			}
			while (Vector3.Distance(base.transform.position, this.Coin1Trans[2].position) > 0.05f)
			{
				base.transform.position = Vector3.MoveTowards(base.transform.position, this.Coin1Trans[2].position, this.speedOfCoinParticle * Time.deltaTime);
				yield return 0;
			}
			while (Vector3.Distance(base.transform.position, this.Coin1Trans[3].position) > 0.05f)
			{
				base.transform.position = Vector3.MoveTowards(base.transform.position, this.Coin1Trans[3].position, this.speedOfCoinParticle * Time.deltaTime);
				yield return 0;
			}
			// The last leg uses a fixed 4 units per second instead of speedOfCoinParticle.
			while (Vector3.Distance(base.transform.position, finalPos) > 0.01f)
			{
				base.transform.position = Vector3.MoveTowards(base.transform.position, finalPos, 4f * Time.deltaTime);
				yield return 0;
			}
			break;
		case 1:
			while (Vector3.Distance(base.transform.position, this.Coin2Trans[0].position) > 0.01f)
			{
				base.transform.position = Vector3.MoveTowards(base.transform.position, this.Coin2Trans[0].position, this.speedOfCoinParticle * Time.deltaTime);
				yield return 0;
			}
			while (Vector3.Distance(base.transform.position, this.Coin2Trans[1].position) > 0.05f)
			{
				base.transform.position = Vector3.MoveTowards(base.transform.position, this.Coin2Trans[1].position, this.speedOfCoinParticle * Time.deltaTime);
				yield return 0;
			}
			while (Vector3.Distance(base.transform.position, this.Coin2Trans[2].position) > 0.05f)
			{
				base.transform.position = Vector3.MoveTowards(base.transform.position, this.Coin2Trans[2].position, this.speedOfCoinParticle * Time.deltaTime);
				yield return 0;
			}
			while (Vector3.Distance(base.transform.position, finalPos) > 0.01f)
			{
				base.transform.position = Vector3.MoveTowards(base.transform.position, finalPos, 4f * Time.deltaTime);
				yield return 0;
			}
			break;
		case 2:
			while (Vector3.Distance(base.transform.position, this.Coin3Trans[0].position) > 0.01f)
			{
				base.transform.position = Vector3.MoveTowards(base.transform.position, this.Coin3Trans[0].position, this.speedOfCoinParticle * Time.deltaTime);
				yield return 0;
			}
			while (Vector3.Distance(base.transform.position, this.Coin3Trans[1].position) > 0.05f)
			{
				base.transform.position = Vector3.MoveTowards(base.transform.position, this.Coin3Trans[1].position, this.speedOfCoinParticle * Time.deltaTime);
				yield return 0;
			}
			while (Vector3.Distance(base.transform.position, this.Coin3Trans[2].position) > 0.05f)
			{
				base.transform.position = Vector3.MoveTowards(base.transform.position, this.Coin3Trans[2].position, this.speedOfCoinParticle * Time.deltaTime);
				yield return 0;
			}
			while (Vector3.Distance(base.transform.position, this.Coin3Trans[3].position) > 0.05f)
			{
				base.transform.position = Vector3.MoveTowards(base.transform.position, this.Coin3Trans[3].position, this.speedOfCoinParticle * Time.deltaTime);
				yield return 0;
			}
			while (Vector3.Distance(base.transform.position, this.Coin3Trans[4].position) > 0.05f)
			{
				base.transform.position = Vector3.MoveTowards(base.transform.position, this.Coin3Trans[4].position, this.speedOfCoinParticle * Time.deltaTime);
				yield return 0;
			}
			while (Vector3.Distance(base.transform.position, finalPos) > 0.01f)
			{
				base.transform.position = Vector3.MoveTowards(base.transform.position, finalPos, 4f * Time.deltaTime);
				yield return 0;
			}
			break;
		case 3:
			while (Vector3.Distance(base.transform.position, this.Coin4Trans[0].position) > 0.01f)
			{
				base.transform.position = Vector3.MoveTowards(base.transform.position, this.Coin4Trans[0].position, this.speedOfCoinParticle * Time.deltaTime);
				yield return 0;
			}
			while (Vector3.Distance(base.transform.position, this.Coin4Trans[1].position) > 0.05f)
			{
				base.transform.position = Vector3.MoveTowards(base.transform.position, this.Coin4Trans[1].position, this.speedOfCoinParticle * Time.deltaTime);
				yield return 0;
			}
			while (Vector3.Distance(base.transform.position, this.Coin4Trans[2].position) > 0.05f)
			{
				base.transform.position = Vector3.MoveTowards(base.transform.position, this.Coin4Trans[2].position, this.speedOfCoinParticle * Time.deltaTime);
				yield return 0;
			}
			while (Vector3.Distance(base.transform.position, this.Coin4Trans[3].position) > 0.05f)
			{
				base.transform.position = Vector3.MoveTowards(base.transform.position, this.Coin4Trans[3].position, this.speedOfCoinParticle * Time.deltaTime);
				yield return 0;
			}
			while (Vector3.Distance(base.transform.position, this.Coin4Trans[4].position) > 0.05f)
			{
				base.transform.position = Vector3.MoveTowards(base.transform.position, this.Coin4Trans[4].position, this.speedOfCoinParticle * Time.deltaTime);
				yield return 0;
			}
			while (Vector3.Distance(base.transform.position, this.Coin4Trans[5].position) > 0.05f)
			{
				base.transform.position = Vector3.MoveTowards(base.transform.position, this.Coin4Trans[5].position, this.speedOfCoinParticle * Time.deltaTime);
				yield return 0;
			}
			while (Vector3.Distance(base.transform.position, this.Coin4Trans[6].position) > 0.05f)
			{
				base.transform.position = Vector3.MoveTowards(base.transform.position, this.Coin4Trans[6].position, this.speedOfCoinParticle * Time.deltaTime);
				yield return 0;
			}
			while (Vector3.Distance(base.transform.position, finalPos) > 0.01f)
			{
				// This path's last leg uses 5 units per second, faster than the other three.
				base.transform.position = Vector3.MoveTowards(base.transform.position, finalPos, 5f * Time.deltaTime);
				yield return 0;
			}
			break;
		}
		// Credits the reward only once the coin reaches the counter, using whatever values the
		// fields hold at that moment.
		GUIScript.instance.earnedLevelMoney(this.myAmount, this.bonusVal, this.xp, false);
		yield return new WaitForSeconds(0.2f);
		base.gameObject.transform.GetChild(1).gameObject.SetActive(false);
		this.sren.enabled = false;
		yield return new WaitForSeconds(0.25f);
		// Deactivating ends this coroutine; the next OnEnable resets the coin for reuse.
		base.gameObject.SetActive(false);
		yield break;
	}

	/// <summary>
	/// Collects the coin without the arena-2 counter or tutorial steps. The flag makes a second
	/// call, or a later tap, do nothing until the coin is enabled again.
	/// </summary>
	private void EndMouseDown()
	{
		if (!this.coinCollectedByPlayer)
		{
			this.coinCollectedByPlayer = true;
			this.myAnim.enabled = false;
			this.coinGlowParticle.SetActive(false);
			// Frees this coin's slot so the customer handler can give it out again. The flag stops
			// the same index from being added twice in one lifetime.
			CustomerHandlerScript._instance.availablePositions.Add(this.positionTaken);
			this.aud.PlayOneShot(this.picKCoin);
			base.StartCoroutine(this.stopCoinBust());
			base.StartCoroutine(this.MoveCoins());
		}
	}

	private void pressedhandler(object sender, EventArgs e)
	{
		if (!this.coinCollectedByPlayer)
		{
			// In arena 2 this counts coin taps only while the stored value reads false, writing
			// the new count back into GlobalDataHandler.
			if (DynamicUIScript.instance.ArenaNum.Contains("2") && !GlobalDataHandler.instance.getSurvedCustomerMoneyTime())
			{
				Arena02GameManager.instance.CoinClickNumTask++;
				GlobalDataHandler.instance.setSurvedCustomerMoneyTime(Arena02GameManager.instance.CoinClickNumTask);
			}
			this.coinCollectedByPlayer = true;
			this.myAnim.enabled = false;
			this.coinGlowParticle.SetActive(false);
			CustomerHandlerScript._instance.availablePositions.Add(this.positionTaken);
			this.aud.PlayOneShot(this.picKCoin);
			// This first-level arena-1 tutorial step repeats on every coin tap as long as the
			// "Arena01Tut_01" key stays 0, because this code never sets it.
			if (PlayerPrefs.GetInt("Arena01Tut_01") == 0 && DynamicUIScript.instance.LevelHitNumber == 1 && DynamicUIScript.instance.ArenaNum.Contains("1"))
			{
				Arena01GameManager.instance.tutStart01();
			}
			// Sets "ServeCake" to 1 so this arena-3 tutorial handoff happens only once, then hides
			// tutorial step 5 and calls tutorial customer 2.
			if (PlayerPrefs.GetInt("ServeCake") == 0 && DynamicUIScript.instance.LevelHitNumber == 1 && DynamicUIScript.instance.ArenaNum.Contains("3"))
			{
				PlayerPrefs.SetInt("ServeCake", 1);
				Arena03GameManager.instance.tutorial[5].SetActive(false);
				CustomerHandlerScript._instance.callNewTutCustomer(2);
			}
			base.StartCoroutine(this.stopCoinBust());
			base.StartCoroutine(this.MoveCoins());
		}
	}

	private void releasedHandler(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// Shows the coinCollected effect for 0.4 seconds, running alongside MoveCoins.
	/// </summary>
	private IEnumerator stopCoinBust()
	{
		this.coinCollected.SetActive(true);
		yield return new WaitForSeconds(0.4f);
		this.coinCollected.SetActive(false);
		yield break;
	}

	/// <summary>
	/// Lets other code collect the coin without a touch, through the same once-only guard.
	/// </summary>
	public void OnGameEndClick()
	{
		this.EndMouseDown();
	}

	/// <summary>
	/// Set in Start by every coin, so with several coins it holds only the last one.
	/// </summary>
	public static Coins _instance;

	/// <summary>
	/// Slot index from 0 to 3: it picks the MoveCoins path and goes back to availablePositions on
	/// collection.
	/// </summary>
	public int positionTaken;

	/// <summary>
	/// Passed to earnedLevelMoney when the coin lands. OnEnable resets this field, bonusVal and xp
	/// to 0.
	/// </summary>
	public int myAmount;

	public int bonusVal;

	public int xp;

	private int levelGold;

	public AudioClip picKCoin;

	public AudioSource aud;

	public bool tutorialOn;

	public GameObject coinCollected;

	public GameObject coinGlowParticle;

	public GameObject uiCoins;

	/// <summary>
	/// Speed in units per second along the waypoints, though not on the final leg to the counter.
	/// </summary>
	public float speedOfCoinParticle = 5f;

	/// <summary>
	/// Start position for the coin, captured once and restored on every enable. A zero value means
	/// it has not been captured yet.
	/// </summary>
	private Vector3 coinsToMoveInitialPosition;

	private Animator myAnim;

	/// <summary>
	/// Guards against collecting twice; cleared only in OnEnable.
	/// </summary>
	private bool coinCollectedByPlayer;

	private SpriteRenderer sren;

	/// <summary>
	/// Waypoints for slot 0; Coin2Trans to Coin4Trans serve slots 1 to 3, in the order MoveCoins
	/// visits them.
	/// </summary>
	public Transform[] Coin1Trans;

	public Transform[] Coin2Trans;

	public Transform[] Coin3Trans;

	public Transform[] Coin4Trans;

	private int count;
}
