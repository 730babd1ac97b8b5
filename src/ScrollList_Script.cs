using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Lays out itemCount copies of itemPrefab in a grid of columnCount columns and resizes the
/// container so that every row fits.
/// </summary>
public class ScrollList_Script : MonoBehaviour
{
	public int itemCount = 20, columnCount = 1, countForMenuStarSystem = 1;
	public GameObject itemPrefab, loadingBar;
	private Button butt;
	LevelSelectScript levelSelect;
	Transform foodText;

	void Awake()
	{
		loadingBar.SetActive(false);
		levelSelect = new LevelSelectScript();
		RectTransform rowRectTransform = itemPrefab.GetComponent<RectTransform>();
		RectTransform containerRectTransform = gameObject.GetComponent<RectTransform>();

		//calculate the width and height of each child item.

		float width = containerRectTransform.rect.width / columnCount;
		// Items are scaled to the width of one column and keep the prefab's aspect ratio.
		float ratio = width / rowRectTransform.rect.width;
		float height = rowRectTransform.rect.height * ratio;

		// A partial last row counts as a full row. For example, 20 items in 3 columns gives 7
		// rows.
		int rowCount = itemCount / columnCount;

		if (itemCount % columnCount > 0)
			rowCount++;

		//adjust the height of the container so that it will just barely fit all its children

		float scrollHeight = height * rowCount;
		// The container is sized around its centre, giving it half the total height above and half
		// below.
		containerRectTransform.offsetMin = new Vector2(containerRectTransform.offsetMin.x, -scrollHeight / 2);
		containerRectTransform.offsetMax = new Vector2(containerRectTransform.offsetMax.x, scrollHeight / 2);

		int j = 0;

		for (int i = 0; i < itemCount; i++)
		{
			//this is used instead of a double for loop because itemCount may not fit perfectly into the rows/column combination

			if (i % columnCount == 0)

				j++;

			//create a new item, name it, and set the parent

			GameObject newItem;
			if (itemPrefab.name == "TaskItems")
			{
				newItem = Instantiate(itemPrefab);
			}
			else
			{
				newItem = Instantiate(itemPrefab);
			}

			if (itemPrefab.name == "Level_Item")
			{


				// Level buttons are named by their 1-based number, and the click handler reads
				// that name back as the level to load.
				newItem.name = (i + 1).ToString();
				newItem.transform.GetChild(4).transform.GetComponent<Text>().text = (i + 1).ToString();
				butt = newItem.transform.GetComponent<Button>();
				butt.onClick.AddListener(() =>
				{
					Debug.Log(newItem.name);
					levelSelect.LevelNumber = newItem.name;
					Debug.Log(levelSelect.LevelNumber);

					StartCoroutine(goToMainGamePlay());
				});
			}
			else
			if (itemPrefab.name == "FoodUpgrades_Item")
			{
				// for Food Upgrade
				newItem.name = (i + 1).ToString();
			}
			else if (itemPrefab.name == "TaskItems")
			{	
				// for tasks
				newItem.name = (i + 1).ToString();
			}
			else
			{
				// for everything else like shop items
				newItem.name = gameObject.name + " item at (" + i + "," + j + ")";
			}
			newItem.transform.SetParent(gameObject.transform);

			// move and size the new item

			RectTransform rectTransform = newItem.GetComponent<RectTransform>();
			float x = -containerRectTransform.rect.width / 2 + width * (i % columnCount);
			// j is already 1 for the first row, so each item is placed one row height below its
			// row's top edge.
			float y = containerRectTransform.rect.height / 2 - height * j;
			rectTransform.offsetMin = new Vector2(x, y);
			x = rectTransform.offsetMin.x + width;
			y = rectTransform.offsetMin.y + height;
			rectTransform.offsetMax = new Vector2(x, y);
			newItem.transform.localScale = new Vector3(1, 1, 1);

		}
	}


	IEnumerator goToMainGamePlay()
	{
		yield return new WaitForSeconds(1f);
		loadingBar.SetActive(true);
	}


	void OnDestroy()
	{
		if (gameObject.name == "PanelDummy")
		{
			// Listeners are removed only on the object named "PanelDummy", and only from the last
			// button that was created.
			butt.onClick.RemoveAllListeners();
		}
	}


}
