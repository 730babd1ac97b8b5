// Stand-in for Easy Background Downloader's controller: downloads a URL through the engine's web
// layer, writes it to a file and raises OnComplete.
using System.Collections;
using System.IO;
using UnityEngine;
using UnityEngine.Networking;

public class EasyBgDownloaderCtl : MonoBehaviour
{
	public delegate void CompleteDL(string requestURL, string filePath);

	public event CompleteDL OnComplete;

	/// <summary>
	/// Downloads url to filePath; a null filePath means the URL's file name in
	/// Application.persistentDataPath.
	/// </summary>
	public void StartDL(string url, string filePath)
	{
		if (filePath == null)
			filePath = Path.Combine(Application.persistentDataPath, Path.GetFileName(new System.Uri(url).AbsolutePath));
		StartCoroutine(download(url, filePath));
	}

	IEnumerator download(string url, string filePath)
	{
		UnityWebRequest request = UnityWebRequest.Get(url);
		yield return request.SendWebRequest();
		if (request.isNetworkError || request.isHttpError)
		{
			Debug.LogError("Download failed: " + url + " " + request.error);
			yield break;
		}
		Directory.CreateDirectory(Path.GetDirectoryName(filePath));
		File.WriteAllBytes(filePath, request.downloadHandler.data);
		if (OnComplete != null)
			OnComplete(url, filePath);
	}
}
