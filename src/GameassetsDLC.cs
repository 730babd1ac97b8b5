/*
 * Gives each SpriteRenderer in spRenderer the first sprite from the Android bundle named by the
 * matching spriteName entry, loading and unloading one bundle at a time; Unload(false) leaves the
 * assigned sprites in place.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.IO;

public class GameassetsDLC : MonoBehaviour 
{
	public SpriteRenderer[] spRenderer;
	public string[] spriteName;
	string _path;
	string assetBundleName;
	public SpriteRenderer extraSpRenderer;
	Sprite[] _sprites;
	void Start ()
	{
		for (int i = 0; i < spRenderer.Length; i++) 
		{
			
			assetBundleName = spriteName [i] + "_Android";
			assetBundleName=assetBundleName.ToLower();
			_path = System.IO.Path.Combine (Application.persistentDataPath, assetBundleName);
			var bundle = AssetBundle.LoadFromFile (_path);
			Debug.Log (spriteName [i] + " _assetBundle.name" + bundle.name);
			_sprites = bundle.LoadAssetWithSubAssets<Sprite> (spriteName [i]);
			// On objects whose name contains "bg", the seventh entry's sprite also goes to
			// extraSpRenderer.
			if (i == 6 && gameObject.name.Contains ("bg")) {
				extraSpRenderer.sprite = _sprites [0];
			}
			spRenderer [i].sprite = _sprites [0];
			bundle.Unload (false);
		}
	}
}
