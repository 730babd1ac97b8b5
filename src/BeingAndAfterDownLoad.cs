/*
 * Checks persistent storage for two platform-specific sets of sprite asset bundles, pizza and
 * beach, and downloads missing ones in sequence while driving a progress bar. Start only records
 * whether each set is complete. HitToDownload picks a set by DynamicUIScript's arena number,
 * resets the shared index i and percent num, then walks the set one bundle at a time. A bundle
 * already on disk advances the walk at once; a missing one is requested from EasyBgDownloaderCtl,
 * and its OnComplete event resumes the walk through AfterDownload. Meanwhile fillLoader ticks on a
 * timer, adding to the same bar and percentage.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.IO;

public class BeingAndAfterDownLoad : MonoBehaviour 
{
	/// <summary>
	/// Set by the first instance to wake; any later duplicate destroys this component.
	/// </summary>
	public static BeingAndAfterDownLoad instance;
	[SerializeField]
	EasyBgDownloaderCtl easyBgClt;
	[SerializeField]
	string assetBundleName;
	[SerializeField]
	string spriteName;
	[SerializeField]
	GameObject[] 	 spritesParent=null;
	/// <summary>
	/// Bundle base names, walked in order by index i; each gets a platform suffix and is
	/// lowercased, so "Italian-Sprite" on Android is looked up as "italian-sprite_android".
	/// </summary>
	string[]         LevelDLCSpriteList=null;
	string[]         LevelDLCSpriteListForBeach=null;
	public  bool     spriteDownloaded = false;
	public  bool     spriteDownloadedBeach = false;
	private string   URL = string.Empty; 
	string _path;
	/// <summary>
	/// Shared cursor into whichever list is being downloaded; HitToDownload resets it and
	/// downloadAgain or downloadAgainBeach advance it.
	/// </summary>
	int i;
	Image loadBarPizza = null;
	Image LoadBarBeach = null;
	Text pizzaLoaderText = null;
	Text beachLoaderText = null;
	/// <summary>
	/// Displayed percentage: plus 1 per fillLoader tick, plus 5 (pizza) or 4 (beach) per finished
	/// bundle.
	/// </summary>
	int num = 0;


	void Awake()
	{
		if (instance==null) 
		{
			instance = this;
		} 
		else 
		{
			Destroy (this);
		}
		LevelDLCSpriteList = new string[]
		{
			"1",         "2",     "3",     "4",   "Italian-Sprite", 
			"5",         "6",     "Pizzeria-exterior-Sprite", "7", "8",   "9"
		};
		LevelDLCSpriteListForBeach = new string[]
		{
			"beach-1","beach-2","beach-3","BeachExteriorAssets","beach-4",
			"beach-5","beach-6","beach-7","BeachExtBackGroundAssets","beach-8","beach-9",
			"beach-10", "beach-11","beach-12","Beach-Map-Sprite","beach-13",
			"beach-14","beach-15","beachbackground"
		};
	}
	void OnEnable()
	{
		// Without this subscription a finished download would never resume the walk.
		easyBgClt.OnComplete += new EasyBgDownloaderCtl.CompleteDL (AfterDownload);
	}
	void Start ()
	{
		// Both checks only record state; the flag ends false as soon as one bundle is missing.
		forPizzaDLC ();
		forBeachDLC ();
	}

	void forPizzaDLC()
	{
		// The pizza flag stays false once a bundle is missing, because the loop stops there.
		for (int i = 0; i < LevelDLCSpriteList.Length; i++)
		{
			spriteName = LevelDLCSpriteList [i];
			if (Application.platform==RuntimePlatform.Android)
			{
				assetBundleName = spriteName + "_Android";
			}
			else if(Application.platform==RuntimePlatform.WindowsPlayer)
			{
				assetBundleName = spriteName + "_PC";
			}
			else
			{
				assetBundleName = spriteName + "_PC";
			}
			assetBundleName = assetBundleName.ToLower ();
			_path = System.IO.Path.Combine (Application.persistentDataPath, assetBundleName);

			if (FindBundleInPath (_path)) 
			{
				spriteDownloaded = true;
				LoadSpritesFromAssetBundle ();
			} 
			else 
			{
				URL = getURL (assetBundleName);
				spriteDownloaded = false;
				break;
			}
		}
	}

	void forBeachDLC()
	{
		for (int i = 0; i < LevelDLCSpriteListForBeach.Length; i++)
		{
			spriteName = LevelDLCSpriteListForBeach [i];
			if (Application.platform==RuntimePlatform.Android)
			{
				assetBundleName = spriteName + "_Android";
			}
			else if(Application.platform==RuntimePlatform.WindowsPlayer)
			{
				assetBundleName = spriteName + "_PC";
			}
			else
			{
				assetBundleName = spriteName + "_PC";
			}
			assetBundleName = assetBundleName.ToLower ();
			_path = System.IO.Path.Combine (Application.persistentDataPath, assetBundleName);

			if (FindBundleInPath (_path))
			{
				spriteDownloadedBeach = true;
				LoadSpritesFromAssetBundleBeach ();
			} 
			else
			{
				URL = getURL (assetBundleName);
				spriteDownloadedBeach = false;
				break;

			}
		}
	}
	void InItAssetBundle()
	{
		// Reads the entry at the shared index i, so callers must set or advance i first; a file
		// already present skips the download and advances immediately.
		spriteName = LevelDLCSpriteList [i];
		if (Application.platform==RuntimePlatform.Android)
		{
			assetBundleName = spriteName + "_Android";
		}
		else if(Application.platform==RuntimePlatform.WindowsPlayer)
		{
			assetBundleName = spriteName + "_PC";
		}
		else
		{
			assetBundleName = spriteName + "_PC";
		}
		assetBundleName = assetBundleName.ToLower ();
		URL = getURL (assetBundleName);
		_path = System.IO.Path.Combine (Application.persistentDataPath, assetBundleName);
			
		if (FindBundleInPath (_path)) 
		{
			LoadSpritesFromAssetBundle ();
		} 
		else 
		{
			// The walk pauses here until the downloader's completion event reaches AfterDownload.
			StartCoroutine (downloadHere (URL));
		}
	}
	void InItAssetBundleBeach()
	{
		spriteName = LevelDLCSpriteListForBeach [i];
		if (Application.platform==RuntimePlatform.Android)
		{
			assetBundleName = spriteName + "_Android";
		}
		else if(Application.platform==RuntimePlatform.WindowsPlayer)
		{
			assetBundleName = spriteName + "_PC";
		}
		else
		{
			assetBundleName = spriteName + "_PC";
		}
		assetBundleName = assetBundleName.ToLower ();
		URL = getURL (assetBundleName);
		_path = System.IO.Path.Combine (Application.persistentDataPath, assetBundleName);

		if (FindBundleInPath (_path)) 
		{
			LoadSpritesFromAssetBundleBeach ();
		} 
		else 
		{
			StartCoroutine (downloadHere (URL));
		}
	}

    IEnumerator downloadHere( string url )
    {
        // Only starts the transfer; the coroutine yields one frame and ends without waiting,
        // leaving completion to the OnComplete event.
        easyBgClt.StartDL( url, null );
        yield return null;
    }
    public void AfterDownload ( string requestURL , string destPath )
    {
		// Arena "4" selects the pizza set and "2" the beach set; any other value does nothing, so
		// the walk stops.
		switch (DynamicUIScript.instance.ArenaNum) 
		{
		case "4":
			LoadSpritesFromAssetBundle ();
			break;
		case "2":
			LoadSpritesFromAssetBundleBeach ();
			break;
		}
    }
		public bool FindBundleInPath(string filePath)
		{
			if(File.Exists(filePath))
			{
				return true;
			}

			return false;
		}

		public void HitToDownload()
		{
			i = 0;
			num = 0;
		switch (DynamicUIScript.instance.ArenaNum) 
		{
		case "4":
			// Child 1 of the load object holds the bar image at child 0 and the label at child 1.
			loadBarPizza = FoodCourtManager.instance.LoadObjectPizza.transform.GetChild (1).GetChild (0).GetComponent<Image> ();
			pizzaLoaderText = FoodCourtManager.instance.LoadObjectPizza.transform.GetChild (1).GetChild (1).GetComponent<Text> ();
			loadBarPizza.fillAmount = 0;
			pizzaLoaderText.text = "DOWNLOADING: " + num.ToString () + "%";
			InItAssetBundle ();
			// First tick after 1 second, then every 2 seconds.
			InvokeRepeating ("fillLoader", 1, 2);
			break;
		case "2":
			LoadBarBeach = FoodCourtManager.instance.LoadObjectBeach.transform.GetChild (1).GetChild (0).GetComponent<Image> ();
			beachLoaderText = FoodCourtManager.instance.LoadObjectBeach.transform.GetChild (1).GetChild (1).GetComponent<Text> ();
			LoadBarBeach.fillAmount = 0;
			beachLoaderText.text = "DOWNLOADING: " + num.ToString () + "%";
			InItAssetBundleBeach ();
			InvokeRepeating ("fillLoader", 1, 2);
			break;
		}

		}
		void fillLoader()
		{
		switch (DynamicUIScript.instance.ArenaNum) 
		{
		case "4":
			// Timer ticks stop once the bar is half full, 50 ticks from zero; the rest of the bar
			// comes from finished bundles.
			if(loadBarPizza.fillAmount<.5f)
			{
				loadBarPizza.fillAmount += .01f;
				num += 1;
				pizzaLoaderText.text = "DOWNLOADING: " + num.ToString () + "%";
			}
			else
			{
				CancelInvoke ("fillLoader");
			}
			break;
		case "2":
			if(LoadBarBeach.fillAmount<.5f)
			{
				LoadBarBeach.fillAmount += .01f;
				num += 1;
				beachLoaderText.text = "DOWNLOADING: " + num.ToString () + "%";
			}
			else
			{
				CancelInvoke ("fillLoader");
			}
			break;
		}
		}
		string getURL( string _assetBundleName )
		{
			// The bundle file name is appended directly, e.g. "beach-1_android" follows this base.
			string path="https://downloads.example/dlc/";
			path += _assetBundleName;

			return path;
		}

		void LoadSpritesFromAssetBundle()
		{
			// Does nothing once the set is marked complete, so Start's existence checks never
			// touch the bar.
			if(!spriteDownloaded)
			{
				// Bar and label stop growing once num reaches 95, but the walk still advances.
				if (num<95)
				{
					loadBarPizza.fillAmount += .05f;
					num += 5;
					pizzaLoaderText.text = "DOWNLOADING: " + num.ToString () + "%";
				}
				downloadAgain();
			}
		}
		void LoadSpritesFromAssetBundleBeach()
		{
			if(!spriteDownloadedBeach)
			{
				if (num<95)
				{
					// Beach steps are 4% against pizza's 5%, with 19 bundles against 11.
					LoadBarBeach.fillAmount += .04f;
					num += 4;
					beachLoaderText.text = "DOWNLOADING: " + num.ToString () + "%";
				}
				downloadAgainBeach();
			}
		}
	void downloadAgain()
	{
		// After the last entry, i returns to 0, the set is marked complete, the loader is hidden
		// and FoodCourtManager is notified with index 0 (3 for beach).
		i += 1;
		if (i < LevelDLCSpriteList.Length) 
		{
			InItAssetBundle ();
		} 
		else
		{
			i = 0;
			spriteDownloaded = true;
			FoodCourtManager.instance.LoadObjectPizza.SetActive (false);
			FoodCourtManager.instance.afterDLCButtonChange (0);
		}
	}
	void downloadAgainBeach()
	{
		i += 1;
		if (i < LevelDLCSpriteListForBeach.Length) 
		{
			InItAssetBundleBeach ();
		} 
		else
		{
			i = 0;
			spriteDownloadedBeach = true;
			FoodCourtManager.instance.LoadObjectBeach.SetActive (false);
			FoodCourtManager.instance.afterDLCButtonChange (3);
		}
	}


}
