using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Facebook.Unity;

/// <summary>
/// Singleton that lives for the whole run. Logs the player in with Facebook from the hub, shows the
/// player's picture there, and reports purchases to Facebook.
/// </summary>
public class FaceBookScript : MonoBehaviour
{
    public static FaceBookScript instance;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(this.gameObject);
            FB.Init(OnInitComplete);
        }
        else
        {
            Destroy(this.gameObject);
        }
    }

    void OnInitComplete()
    {
        if (!FB.IsInitialized)
        {
            Debug.Log("Failed to initialize the Facebook SDK");
        }
    }

    /// <summary>
    /// The hub's Facebook button.
    /// </summary>
    public void Login()
    {
        FB.LogInWithReadPermissions(new List<string>() { "public_profile" }, AuthCallback);
    }

    void AuthCallback(ILoginResult result)
    {
        if (result.Error != null)
        {
            Debug.Log("Facebook login error: " + result.Error);
        }
        else if (result.Cancelled || !FB.IsLoggedIn)
        {
            Debug.Log("Facebook login cancelled");
        }
        else
        {
            FB.API("/me?fields=id,name,picture", HttpMethod.GET, ProfileCallback);
        }
    }

    /// <summary>
    /// Keeps the player's name and picture address (FoodCourtManager shows them on the next hub
    /// visit), tells the game server, and shows them in the hub now in place of the button.
    /// </summary>
    void ProfileCallback(IGraphResult result)
    {
        if (result.Error != null)
        {
            Debug.Log("Facebook profile error: " + result.Error);
            return;
        }
        string userId = AccessToken.CurrentAccessToken.UserId;
        string userName = result.ResultDictionary["name"].ToString();
        string picURL = ((result.ResultDictionary["picture"] as Dictionary<string, object>)["data"] as Dictionary<string, object>)["url"].ToString();

        PlayerPrefs.SetInt("FBLogin", 1);
        PlayerPrefs.SetString("FBName", userName);
        PlayerPrefs.SetString("FBURL", picURL);
        APIClass._Inst.SetSocialLogin(string.Empty, picURL, userId, userName, "facebook");

        if (FoodCourtManager.instance)
        {
            FoodCourtManager.instance.FBButton.interactable = false;
            FoodCourtManager.instance.FBButton.gameObject.SetActive(false);
            FoodCourtManager.instance.FBImageBackGround.SetActive(true);
            FoodCourtManager.instance.FBImageFrame.SetActive(true);
            FoodCourtManager.instance.userName.text = userName;
            loadingUserFBImage(picURL);
        }
    }

    /// <summary>
    /// Downloads the player's picture into the hub's picture image (FoodCourtManager.testImage).
    /// </summary>
    public void loadingUserFBImage(string url)
    {
        StartCoroutine(LoadImage(url));
    }

    IEnumerator LoadImage(string url)
    {
        WWW www = new WWW(url);
        yield return www;
        // The hub may have been left while the picture was loading.
        if (www.error == null && FoodCourtManager.instance)
        {
            Texture2D tempTex = www.texture;
            FoodCourtManager.instance.testImage.sprite = Sprite.Create(tempTex, new Rect(0, 0, tempTex.width, tempTex.height), Vector2.zero);
        }
    }

    public void OnInAppPurchaseSuccess(float price, string currency, Dictionary<string, object> parameters)
    {
        FB.LogPurchase(price, currency, parameters);
    }
}
