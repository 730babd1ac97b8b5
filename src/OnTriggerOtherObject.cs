/*
 * Makes a draggable plate, juice glass or ice cream cup react to touch press and release, and
 * hands it to whichever customer or dustbin trigger it overlaps when let go. Trigger enter and
 * exit record the current target. The press handler lifts and enlarges the item. The release
 * handler defers to postReleasedHandler, which asks triggerObjects for an outcome: 0 slides the
 * item back to startPos, while 1 (served) or 2 (dustbin) deactivates plates and cups or slides a
 * glass back and refreshes it. OnEnable resets plate contents and OnDisable restores the collider
 * and canMove, so reuse relies on that pair.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TouchScript.Gestures;
using UnityEngine;

public class OnTriggerOtherObject : MonoBehaviour
{
	/// <summary>
	/// Customer or dustbin currently overlapped, or null when there is none; cleared on trigger
	/// exit and after a successful drop.
	/// </summary>
	private GameObject otherObject;

	private CustomerScript customerScript;

	private DustBin dustbinScript;

	/// <summary>
	/// Item indices on the plate, kept sorted so FoodManagerAssistance.foodType gets the same list
	/// whatever order items were added.
	/// </summary>
	public List<int> plateFoodItemsList;

	public LevelManagerScript.Orders02 myType;

	/// <summary>
	/// Parent's collider, used only by plates: disabled while the plate is enabled, re-enabled on
	/// disable.
	/// </summary>
	private BoxCollider bxz;

	private BoxCollider otherBxz;

	private AudioSource audSource;

	[Header("main food Items in a plate")]
	public OnTriggerOtherObject.mainFoodInGroup myMainFood = OnTriggerOtherObject.mainFoodInGroup.none;

	public bool Celery;

	public bool Sauce;

	public bool Lemon;

	public bool canMove;

	public bool MouseUp;

	public bool isPicked;

	private Vector3 screenPoint;

	private Vector3 offset;

	public int speedOfObjects = 20;

	private float yPos;

	public Vector3 startPos;

	public Vector3 StartScale;

	private BoxCollider bxc;

	/// <summary>
	/// Captured once so the press handler's shrink can be undone.
	/// </summary>
	private Vector3 BoxColliderIntialSize;

	public bool JuiceBool;

	public bool IceCreamBool;

	private GlassScript drinkScript;

	private SpriteRenderer creamSpriteRenderer;

	[Header("ForIceCreamMachine")]
	public IceCreamMachineCheckScript iceCreamMachineCheck;

	private int check;

	public enum mainFoodInGroup
	{
		none,
		Lobster,
		Shrimps,
		Fish
	}

  private void Awake()
	{
		// Juice glasses take their rest position from the glass script in OnEnable instead.
		if (!JuiceBool)
		{
			startPos = base.gameObject.transform.position;
			StartScale = base.gameObject.transform.localScale;
		}
		bxc = GetComponent<BoxCollider>();
		BoxColliderIntialSize = bxc.size;
		// The flags are exclusive: plates expect a BoxCollider on the parent, ice cream cups a
		// SpriteRenderer on child 0.
		if (!JuiceBool && !IceCreamBool)
		{
			bxz = base.transform.parent.GetComponent<BoxCollider>();
		}
		else if (JuiceBool)
		{
			drinkScript = GetComponent<GlassScript>();
		}
		else if (IceCreamBool)
		{
			creamSpriteRenderer = base.transform.GetChild(0).GetComponent<SpriteRenderer>();
		}
		audSource = GetComponent<AudioSource>();
	}

	private void OnEnable()
	{
		// Subscribed on every enable and removed in OnDisable, so only one subscription exists
		// while active.
		GetComponent<PressGesture>().Pressed += pressedhandler;
		GetComponent<ReleaseGesture>().Released += releasedHandler;
		GamePlayAssistance.scaleDownObject(base.gameObject.transform);
		GamePlayAssistance.pickDownShortLayers(base.gameObject.transform);
		if (JuiceBool)
		{
			startPos = drinkScript.cupPos;
			StartScale = new Vector3(1f, 1f, 1f);
		}
		else
		{
			base.transform.position = startPos;
		}
		if (IceCreamBool)
		{
			// The machine upgrade level indexes the cup sprite.
			creamSpriteRenderer.sprite = Arena02GameManager.instance.IceCreamSprite[Arena02GameManager.instance.customerIceCreamMachineUpgrade];
		}
		if (!JuiceBool && !IceCreamBool)
		{
			Celery = false;
			Sauce = false;
			Lemon = false;
			myMainFood = OnTriggerOtherObject.mainFoodInGroup.none;
			// Stops at childCount - 1, so the last child is left as it is.
			for (int i = 0; i < base.transform.childCount - 1; i++)
			{
				base.transform.GetChild(i).gameObject.SetActive(false);
			}
			myType = LevelManagerScript.Orders02.NONE;
			plateFoodItemsList.Clear();
			bxz.enabled = false;
		}
		StopAllCoroutines();
	}

	/// <summary>
	/// Shows child num and records it. 0–2 are main foods and overwrite myMainFood, so the last one
	/// added wins; 3–5 are extras and also scale down every table food item. Adding 3 then 0 gives
	/// [0, 3]. Repeats are added again; other values only trigger a recompute of the type.
	/// </summary>
	public void putFoodItemsOnPlate(int num)
	{
		switch (num)
		{
		case 0:
			base.transform.GetChild(num).gameObject.SetActive(true);
			myMainFood = OnTriggerOtherObject.mainFoodInGroup.Lobster;
			plateFoodItemsList.Add(0);
			plateFoodItemsList.Sort();
			break;
		case 1:
			base.transform.GetChild(num).gameObject.SetActive(true);
			myMainFood = OnTriggerOtherObject.mainFoodInGroup.Shrimps;
			plateFoodItemsList.Add(1);
			plateFoodItemsList.Sort();
			break;
		case 2:
			base.transform.GetChild(num).gameObject.SetActive(true);
			myMainFood = OnTriggerOtherObject.mainFoodInGroup.Fish;
			plateFoodItemsList.Add(2);
			plateFoodItemsList.Sort();
			break;
		case 3:
		case 4:
		case 5:
			base.transform.GetChild(num).gameObject.SetActive(true);
			plateFoodItemsList.Add(num);
			for (int i = 0; i < Arena02GameManager.instance.FoodOnTable.Length; i++)
			{
				GamePlayAssistance.scaleDownObject(Arena02GameManager.instance.FoodOnTable[i].transform);
			}
			plateFoodItemsList.Sort();
			break;
		}
		myType = FoodManagerAssistance.foodType(plateFoodItemsList);
		UnityEngine.Debug.Log("My type is   " + myType.ToString());
	}

	private void Start()
	{
	}

	/// <summary>
	/// Only these exact names match; the dustbin opens as soon as the item enters.
	/// </summary>
	private void OnTriggerEnter(Collider other)
	{
		switch (other.name)
		{
		case "Femalecustomer-1":
		case "Femalecustomer-2":
		case "Femalecustomer-3":
		case "Femalecustomer-4":
		case "Malecustomer-1":
		case "Malecustomer-2":
		case "Malecustomer-3":
		case "Malecustomer-4":
			otherObject = other.gameObject;
			customerScript = other.GetComponent<CustomerScript>();
			break;
		case "dustbin_main":
			otherObject = other.gameObject;
			dustbinScript = other.GetComponent<DustBin>();
			dustbinScript.OpenDustbin();
			break;
		}
	}

	private void OnTriggerExit(Collider other)
	{
		switch (other.name)
		{
		case "Femalecustomer-1":
		case "Femalecustomer-2":
		case "Femalecustomer-3":
		case "Femalecustomer-4":
		case "Malecustomer-1":
		case "Malecustomer-2":
		case "Malecustomer-3":
		case "Malecustomer-4":
			otherObject = null;
			customerScript = null;
			// Shrinks the item back down once it leaves a customer.
			GamePlayAssistance.scaleDownObject(base.gameObject.transform);
			break;
		case "dustbin_main":
			if (dustbinScript != null)
			{
				dustbinScript.CloseDustbin();
			}
			otherObject = null;
			dustbinScript = null;
			break;
		}
	}

	private void pressedhandler(object sender, EventArgs e)
	{
		// Ignored while canMove is false, including the whole slide back in MoveToPosition.
		if (!canMove)
		{
			return;
		}
		if (!audSource.isPlaying)
		{
			audSource.volume = 0.75f;
			audSource.Play();
		}
		isPicked = true;
		// Shrinks the collider to 0.5 x 0.5 while held, keeping its depth; restored after
		// returning or on disable.
		bxc.size = new Vector3(0.5f, 0.5f, bxc.size.z);
		yPos = base.gameObject.transform.position.y;
		// Lifts the item 0.25 units above where it was pressed.
		base.transform.position = new Vector2(base.transform.position.x, yPos + 0.25f);
		UnityEngine.Debug.Log("-----------pressedhandler  " + base.transform.localPosition.y);
		GamePlayAssistance.pickUpShortLayers(base.gameObject.transform);
		GamePlayAssistance.scaleUpObject(base.gameObject.transform);
	}

	private void releasedHandler(object sender, EventArgs e)
	{
		StartCoroutine(postReleasedHandler());
	}

	private IEnumerator postReleasedHandler()
	{
		yield return new WaitForEndOfFrame();
		if (canMove)
		{
			isPicked = false;
			// 0 means no target or no matching order, 1 served, 2 dustbin.
			check = triggerObjects();
			if (check == 0)
			{
				StartCoroutine(MoveToPosition());
			}
			else if (check == 1 || check == 2)
			{
				if (!JuiceBool && !IceCreamBool)
				{
					StartCoroutine(DeActivate());
				}
				else if (JuiceBool)
				{
					StartCoroutine(MoveToPosition());
					drinkScript.refreshGlass();
				}
				else if (IceCreamBool)
				{
					StartCoroutine(DeActivate());
				}
			}
		}
	}

	private IEnumerator DeActivate()
	{
		yield return new WaitForEndOfFrame();
		base.gameObject.SetActive(false);
	}

	private IEnumerator MoveToPosition()
	{
		yield return new WaitForEndOfFrame();
		this.transform.localEulerAngles = Vector3.zero;
		canMove = false;
		float distance = Vector3.Distance(this.transform.position, startPos);
		// Moves speedOfObjects * deltaTime per frame, e.g. 20 * 0.02 = 0.4 units, until within 0.1
		// of startPos, then snaps exactly onto it.
		while (distance > 0.1f)
		{
			float step = speedOfObjects * Time.deltaTime;
			this.transform.position = Vector3.MoveTowards(this.transform.position, startPos, step);
			distance = Vector3.Distance(this.transform.position, startPos);
			yield return 0;
		}
		GamePlayAssistance.scaleDownObject(this.gameObject.transform);
		GamePlayAssistance.pickDownShortLayers(this.gameObject.transform);
		canMove = true;
		isPicked = false;

		this.transform.position = this.startPos;
		// If the clip is still playing it restarts at its current volume instead.
		if (!this.audSource.isPlaying)
		{
			this.audSource.volume = 0.5f;
			this.audSource.Play();
		}
		else
		{
			this.audSource.Stop();
			this.audSource.Play();
		}

		this.bxc.enabled = true;
		yield return new WaitForSeconds(0.1f);
		// Collider size returns 0.1 seconds after landing.
		this.bxc.size = new Vector3(this.BoxColliderIntialSize.x, this.BoxColliderIntialSize.y, this.BoxColliderIntialSize.z);
	}

	private void OnDisable()
	{
		this.isPicked = false;
		this.bxc.size = new Vector3(this.BoxColliderIntialSize.x, this.BoxColliderIntialSize.y, this.BoxColliderIntialSize.z);
		// Plates and cups become movable again, glasses are left unmovable, and removing a cup
		// re-checks the ice cream machine.
		if (!this.JuiceBool && !this.IceCreamBool)
		{
			this.bxz.enabled = true;
			this.canMove = true;
		}
		else if (this.JuiceBool)
		{
			this.canMove = false;
		}
		else if (this.IceCreamBool)
		{
			this.canMove = true;
			this.iceCreamMachineCheck.CheckIceCreamMachineHitAvailability();
		}
		GetComponent<PressGesture>().Pressed -= new EventHandler<EventArgs>(this.pressedhandler);
		GetComponent<ReleaseGesture>().Released -= new EventHandler<EventArgs>(this.releasedHandler);
	}

	/// <summary>
	/// A dustbin charges gold loss for the current type and contents. A customer is served only if
	/// myType is in myOrder02, then task counters update. A customer with no matching order gives 0
	/// and stays the target.
	/// </summary>
	private int triggerObjects()
	{
		if (this.otherObject != null)
		{
			if (this.otherObject.name.Contains("dustbin_main"))
			{
				this.dustbinScript.PlayDustbinAnimation();
				this.dustbinScript.currentGoldLossByOrder(this.myType, this.plateFoodItemsList);
				this.otherObject = null;
				this.dustbinScript = null;
				return 2;
			}
			for (int i = 0; i < this.customerScript.myOrder02.Count; i++)
			{
				if (this.myType == this.customerScript.myOrder02[i])
				{
					this.customerScript.RemoveOrder02FromBoard(this.myType);
					this.otherObject = null;
					this.customerScript = null;
					GamePlayAssistance.scaleDownObject(base.gameObject.transform);
					// Each served counter is incremented and stored only while its getter returns
					// false.
					if (!GlobalDataHandler.instance.getSurvedClientTime())
					{
						Arena02GameManager.instance.clientServedTime++;
						GlobalDataHandler.instance.setSurvedClientTime(Arena02GameManager.instance.clientServedTime);
					}
					// Substrings are tested in the order LOBSTER, ICECREAM, JUICE, FISH, so a type
					// name matching several counts only for the first.
					if (this.myType.ToString().Contains("LOBSTER"))
					{
						GlobalDataHandler.instance.setServedLobster();
						if (!GlobalDataHandler.instance.getSurvedLobsterTime())
						{
							Arena02GameManager.instance.lonsterNumTask++;
							GlobalDataHandler.instance.setSurvedLobsterTime(Arena02GameManager.instance.lonsterNumTask);
						}
					}
					else if (this.myType.ToString().Contains("ICECREAM"))
					{
						if (!GlobalDataHandler.instance.getSurvedIceCreamTime())
						{
							Arena02GameManager.instance.IcecreamsNumTask++;
							GlobalDataHandler.instance.setSurvedIceCreamTime(Arena02GameManager.instance.IcecreamsNumTask);
						}
						// The setter is called only while the stored count is 100 or less.
						if (GlobalDataHandler.instance.getServed100IcecreamsCups() <= 100)
						{
							GlobalDataHandler.instance.setServed100IcecreamsCups();
						}
					}
					else if (this.myType.ToString().Contains("JUICE"))
					{
						if (!GlobalDataHandler.instance.getSurvedJuiceTime())
						{
							Arena02GameManager.instance.JuiceNumTask++;
							GlobalDataHandler.instance.setSurvedJuiceTime(Arena02GameManager.instance.JuiceNumTask);
						}
					}
					else if (this.myType.ToString().Contains("FISH") && !GlobalDataHandler.instance.getSurvedFishTime())
					{
						Arena02GameManager.instance.FishServedNumTask++;
						GlobalDataHandler.instance.setSurvedFishTime(Arena02GameManager.instance.FishServedNumTask);
					}
					return 1;
				}
			}
		}
		return 0;
	}
}
