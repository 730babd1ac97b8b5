/*
 * Loads a bundle from persistent storage by its lowercased serialized name and opens the first
 * scene it contains.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.IO;

public class LoadAssetBundle : MonoBehaviour
{
    [SerializeField]
    string bundleName;
    AssetBundle assetBundle;
    void Start()
    {
        if (bundleName != null)
            bundleName = bundleName.ToLower();
        assetBundle = AssetBundle.LoadFromFile(Path.Combine(Application.persistentDataPath, bundleName));
        var scenePaths = assetBundle.GetAllScenePaths();
        // Scene paths are full asset paths; only the bare name, without folder or extension, is
        // passed to LoadScene.
        var sceneName = Path.GetFileNameWithoutExtension(scenePaths[0]);
        SceneManager.LoadScene(sceneName);
        Camera.main.clearFlags = CameraClearFlags.SolidColor;
    }
}
