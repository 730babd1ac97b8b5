/*
 * Loads a sprite sheet from an asset bundle file in the app's persistent data folder and puts its
 * sprites onto the SpriteRenderers of child objects. Awake builds the bundle file name from
 * spriteName, so spriteName must be set before the object wakes. Start then loads, applies and
 * unloads the bundle once.
 */
using UnityEngine;
using System.IO;
using UnityEngine.Networking;
using UnityEngine.UI;

public class DownLoadDLCData : MonoBehaviour
{
    public GameObject[] data;
    public string spriteName;

    private string _path;
    private string assetBundleName;
   
    void Awake()
    {       
         // The file name is the sprite name plus "_Android", lowered. For example, spriteName
         // "Fruit" gives "fruit_android", which must match the bundle file on disk.
         assetBundleName = spriteName + "_Android";
        assetBundleName = assetBundleName.ToLower();
    }
    void Start()
    {
        _path = Path.Combine(Application.persistentDataPath, assetBundleName);
       
                    AssetBundle _assetBundle = AssetBundle.LoadFromFile(_path);
                    Debug.Log("_assetBundle.name" + _assetBundle.name);
                    var _sprites = _assetBundle.LoadAssetWithSubAssets<Sprite>(spriteName);
                    Debug.Log("_sprites.Length--" + _sprites.Length);
                   
                
                    for (int i = 0; i < _sprites.Length; i++)
                    {
                        Debug.Log("TestinfLengt " + _sprites[i].name);
                        // Sprite i goes to every child of data[i], so data is paired with the
                        // sprites by index.
                        for (int j = 0; j < data[i].transform.childCount; j++)
                        {
                            data[i].transform.GetChild(j).GetComponent<SpriteRenderer>().sprite = _sprites[i];
                       
                        }
                    }
                
                //unload all the assets in the AssetBundle, releasing the memory for the AssetBundle
                _assetBundle.Unload(false);
      
    }

}
/// <summary>
/// Holds one group of UI Images. DownLoadDLCDataForExt gives every Image in group i sprite i.
/// </summary>
[System.Serializable]
public class SpriteRendererList
{
    public Image [] imageRenderer;
}
