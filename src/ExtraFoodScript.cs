/*
 * Turns a condiment item into a pickable object driven by TouchScript press and release gestures,
 * and decides what a drop does. Trigger enter and exit events remember the last plate (named
 * FoodGroup) or dustbin the item touches. On release, triggerObjects applies the drop. A plate
 * gets the matching extra flag and code; the dustbin is charged the item's cost and plays its
 * animation. Either way the item then glides back to its start position, hidden if it was used,
 * and becomes pickable again. Behaviour is chosen by the GameObject name, while myItemType only
 * gates the drop sound.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ExtraFoodScript : MonoBehaviour {

	public enum ItemType
	{
		none,Celery,Lemon,Sauce,drinks,IceCream
	}
	[Header("Extra food item Type")]
	public ItemType myItemType;

	/// <summary>
	/// Cleared during the return glide so that press and release are ignored until the item is
	/// back.
	/// </summary>
	public bool canMove;
	public bool MouseUp;
	public bool isPicked;
	public int speedOfObjects=20;

	private Vector3 screenPoint;
	private Vector3 offset;
	private float yPos;
	/// <summary>
	/// Captured in Awake, before the first OnEnable, so that every reset has a position and scale
	/// to return to.
	/// </summary>
	private Vector3 startPos;
	private Vector3 StartScale;
	private BoxCollider bxc;
	private Vector3 BoxColliderIntialSize;
	private SpriteRenderer spt;
	private int check;
	private bool isReturning;

	GameObject otherObject;
	OnTriggerOtherObject foodTriggerScript;
	DustBin dustbinScript;
	
	private void Awake()
	{
		startPos = gameObject.transform.position;
		StartScale = gameObject.transform.localScale;
		bxc = GetComponent<BoxCollider>();
		BoxColliderIntialSize = bxc.size;
	}
	
	void OnEnable()
	{
		// Restores position, scale and collider size from their initial x and y; the z of each is
		// set to 0.
		gameObject.transform.position = new Vector3(startPos.x, startPos.y);
		gameObject.transform.localScale = new Vector3(StartScale.x, StartScale.y);
		check = 0;
		bxc.size = new Vector3(BoxColliderIntialSize.x, BoxColliderIntialSize.y);
		// If the object was disabled mid-return, the glide never finished. Its lift, hidden sprite
		// and locked state are undone here.
		if (isReturning)
		{
			isReturning = false;
			GamePlayAssistance.pickDownShortLayers(gameObject.transform);
			canMove = true;
			bxc.enabled = true;
			spt.enabled = true;
		}
		// The handlers are added on every enable and removed on every disable.
		GetComponent<TouchScript.Gestures.PressGesture>().Pressed += pressedhandler;
		GetComponent<TouchScript.Gestures.ReleaseGesture>().Released += releasedHandler;
	}

	void OnDisable()
	{
		GetComponent<TouchScript.Gestures.PressGesture>().Pressed -= pressedhandler;
		GetComponent<TouchScript.Gestures.ReleaseGesture>().Released -= releasedHandler;
	}
	
	void Start () {
		spt = gameObject.GetComponent<SpriteRenderer>();
		yPos = gameObject.transform.position.y;
	}


	void pressedhandler(object sender, System.EventArgs e)
	{
		if (canMove)
		{
			switch (gameObject.name)
			{
			case "lemonServing":
				SoundScript._instance.playMe(SoundManagerArena02.instance.lemonSound);
				break;
			case "sauceServing":
				SoundScript._instance.playMe(SoundManagerArena02.instance.sauceSound);
				break;
			case "celerySeving":
				SoundScript._instance.playMe(SoundManagerArena02.instance.celerySound);
				break;

			}
			isPicked = true;
			// The collider shrinks to 0.25 by 0.25 while held, and MoveToPosition restores the
			// original size. The item is raised 0.5 above the y recorded in Start.
			bxc.size = new Vector3(.25f,.25f);
			GamePlayAssistance.pickUpShortLayers(gameObject.transform);
			GamePlayAssistance.scaleUpObject(gameObject.transform);
			transform.position = new Vector2(transform.position.x, yPos + .5f);
		}   
	}

	void releasedHandler(object sender, System.EventArgs e)
	{
		Debug.Log("-----------releasedHandler  ");
		StartCoroutine(postReleasedHandler(false));
	}

	IEnumerator postReleasedHandler(bool getRefrenceBool)
	{
		if (canMove)
		{
			isPicked = false;
			// triggerObjects returns 0 when nothing is under the item, 1 when it was put on a
			// plate and 2 when it was thrown in the dustbin. Any nonzero result hides the item
			// while it returns.
			check = triggerObjects();
			if (check == 0)
			{
				StartCoroutine(MoveToPosition());
			}
			else
			{
				spt.enabled = false;
				bxc.enabled = false;
				StartCoroutine(MoveToPosition());
			}

		}
		yield return null;
	}
	IEnumerator MoveToPosition()
	{
		// Waits for the end of the frame, then locks input for the whole move. At speedOfObjects
		// 20 and 60 fps each step is about 0.33 units. The glide stops within 0.1 units and then
		// snaps to startPos.
		yield return new WaitForEndOfFrame();
		transform.localEulerAngles = Vector3.zero;
		canMove = false;
		isReturning = true;
		float distance = Vector3.Distance(transform.position, startPos);
		while (distance > 0.1f)
		{
			float step = speedOfObjects * Time.deltaTime;
			transform.position = Vector3.MoveTowards(transform.position, startPos, step);
			distance = Vector3.Distance(transform.position, startPos);

			yield return 0;
		}
		GamePlayAssistance.scaleDownObject(gameObject.transform);
		GamePlayAssistance.pickDownShortLayers(gameObject.transform);
		canMove = true;
		isReturning = false;
		transform.position = startPos;
		bxc.enabled = true;
		if(myItemType==ItemType.Celery||myItemType==ItemType.Lemon||myItemType==ItemType.Sauce)
		{
		// The drop sound plays only for an unused item, because a used item's sprite was hidden
		// before the return.
		if (spt.enabled)
		{
				switch (gameObject.name)
				{
					case "lemonServing":
						SoundScript._instance.playDropMe(SoundManagerArena02.instance.lemonSound);

						break;
					case "sauceServing":
						SoundScript._instance.playDropMe(SoundManagerArena02.instance.sauceSound);
						break;
					case "celerySeving":
						SoundScript._instance.playDropMe(SoundManagerArena02.instance.celerySound);
						break;
				}
		}
		}
		spt.enabled = true;
		bxc.size = new Vector3(BoxColliderIntialSize.x,BoxColliderIntialSize.y);
	}


	/// <summary>
	/// A plate is highlighted by scaling it up only when it lacks this extra. Any table food
	/// already scaled above 1 is scaled down first, so only the newest plate stays chosen. The
	/// dustbin is remembered and shown open.
	/// </summary>
	private void OnTriggerEnter(Collider other)
	{
			switch (other.name)
			{
				case "FoodGroup":
					OnTriggerOtherObject otherFoodScript = other.GetComponent<OnTriggerOtherObject>();
					switch (gameObject.name)
					{
						case "celerySeving":
							if (!otherFoodScript.Celery)
							{
								for (int i = 0; i < Arena02GameManager.instance.FoodOnTable.Length; i++)
								{
									if (Arena02GameManager.instance.FoodOnTable[i].transform.localScale.x > 1)
									{
										GamePlayAssistance.scaleDownObject(Arena02GameManager.instance.FoodOnTable[i].transform);
										otherObject = null;
										foodTriggerScript = null;
									}
								}
								otherObject = other.gameObject;
								foodTriggerScript = other.GetComponent<OnTriggerOtherObject>();
								GamePlayAssistance.scaleUpObject(other.gameObject.transform);
							}
							break;
						case "sauceServing":
							if (!otherFoodScript.Sauce)
							{
								for (int i = 0; i < Arena02GameManager.instance.FoodOnTable.Length; i++)
								{
									if (Arena02GameManager.instance.FoodOnTable[i].transform.localScale.x > 1)
									{
										GamePlayAssistance.scaleDownObject(Arena02GameManager.instance.FoodOnTable[i].transform);
										otherObject = null;
										foodTriggerScript = null;
									}
								}
								otherObject = other.gameObject;
								foodTriggerScript = other.GetComponent<OnTriggerOtherObject>();
								GamePlayAssistance.scaleUpObject(other.gameObject.transform);
							}
							break;
						case "lemonServing":
							if (!otherFoodScript.Lemon)
							{
								for (int i = 0; i < Arena02GameManager.instance.FoodOnTable.Length; i++)
								{
									if (Arena02GameManager.instance.FoodOnTable[i].transform.localScale.x > 1)
									{
										GamePlayAssistance.scaleDownObject(Arena02GameManager.instance.FoodOnTable[i].transform);
										otherObject = null;
										foodTriggerScript = null;
									}
								}
								otherObject = other.gameObject;
								foodTriggerScript = other.GetComponent<OnTriggerOtherObject>();
								GamePlayAssistance.scaleUpObject(other.gameObject.transform);
							}
							break;
					}
					break;
				case "dustbin_main":
					otherObject = other.gameObject;
					dustbinScript = other.GetComponent<DustBin>();
					dustbinScript.OpenDustbin();
					break;
			}
		
	}

	/// <summary>
	/// Leaving a plate forgets it only if it was highlighted (scale x above 1). Leaving the dustbin
	/// always closes it and forgets it.
	/// </summary>
	private void OnTriggerExit(Collider other)
	{
		
			switch (other.name)
			{
				case "FoodGroup":
					switch (gameObject.name)
					{
						case "celerySeving":
							if (other.transform.localScale.x > 1)
							{
								otherObject = null;
								foodTriggerScript = null;
								GamePlayAssistance.scaleDownObject(other.transform);
							}
							break;
						case "sauceServing":
							if (other.transform.localScale.x > 1)
							{
								otherObject = null;
								foodTriggerScript = null;
								GamePlayAssistance.scaleDownObject(other.transform);
							}
							break;
						case "lemonServing":
							if (other.transform.localScale.x > 1)
							{
								otherObject = null;
								foodTriggerScript = null;
								GamePlayAssistance.scaleDownObject(other.transform);
							}
							break;
					}
					break;
				case "dustbin_main":
					if(dustbinScript!=null)
					{
						dustbinScript.CloseDustbin();
					}
					
					otherObject = null;
					dustbinScript = null;
					break;
			}
		
	}

	/// <summary>
	/// Acts on the last target the trigger handlers remembered. The dustbin is checked first: it
	/// starts the animation and then adds the cost, which must come after because
	/// PlayDustbinAnimation zeroes the total. A plate gets its flag and the code 3, 4 or 5, which
	/// are the codes DustBin charges for "NONE" orders, and then all table food is scaled down.
	/// </summary>
	int triggerObjects()
	{
		if (otherObject != null)
		{
			if (otherObject.name.Contains("dustbin_main"))
			{
				dustbinScript.PlayDustbinAnimation();
				dustbinScript.currentGoldLossByItemName(gameObject.name);
				otherObject = null;
				dustbinScript = null;
				return 2;
			}
			switch (gameObject.name)
			{

				case "celerySeving":
					foodTriggerScript.Celery = true;
					foodTriggerScript.putFoodItemsOnPlate(3);
					break;
				case "sauceServing":
					foodTriggerScript.Sauce = true;
					foodTriggerScript.putFoodItemsOnPlate(4);
					break;
				case "lemonServing":
					foodTriggerScript.Lemon = true;
					foodTriggerScript.putFoodItemsOnPlate(5);
					break;
			}
			SoundScript._instance.playMe(SoundManagerArena02.instance.DropOnPlate);
			otherObject = null;
			foodTriggerScript = null;
			for (int i = 0; i < Arena02GameManager.instance.FoodOnTable.Length; i++)
			{
				GamePlayAssistance.scaleDownObject(Arena02GameManager.instance.FoodOnTable[i].transform);
			}
			// Increments while the count is at most 1000, so it can reach 1001.
			if (GlobalDataHandler.instance.getServed1000Ingredients() <= 1000)
				GlobalDataHandler.instance.setServed1000Ingredients();
			return 1;

		}
		else
		{
			return 0;
		}
	}

}
