/*
 * Uses the same bundle loading as DownLoadDLCData, but shows the sprites through UI Images by
 * setting overrideSprite rather than through SpriteRenderers. The bundle file name is fixed in
 * Awake and used once in Start.
 */
using UnityEngine;

using System.IO;
using UnityEngine.Networking;
using UnityEngine.UI;

public class DownLoadDLCDataForExt : MonoBehaviour
{
    public SpriteRendererList[] imageRendererList;
    public string spriteName;

    SpriteRendererList p1 = new SpriteRendererList();

    private string _path;
    private string assetBundleName;
  
    void Awake()
    {
        
              // For example, spriteName "Fruit" becomes the file name "fruit_android".
              assetBundleName = spriteName + "_Android";
        assetBundleName = assetBundleName.ToLower();
    }
    void Start()
    {
        _path = Path.Combine(Application.persistentDataPath, assetBundleName);
       
                    AssetBundle _assetBundle = AssetBundle.LoadFromFile(_path);
                    
                    var _sprites = _assetBundle.LoadAssetWithSubAssets<Sprite>(spriteName);


                for (int i = 0; i < _sprites.Length; i++)
                {
                    // imageRendererList[i] is matched to sprite i, and each Image in that group
                    // gets the same sprite.
                    for (int j = 0; j < imageRendererList[i].imageRenderer.Length; j++)
                    {
                        imageRendererList[i].imageRenderer[j].overrideSprite = _sprites[i];
                    }
                        
                }

                
                //unload all the assets in the AssetBundle, releasing the memory for the AssetBundle
                _assetBundle.Unload(false);
      
    }

}
