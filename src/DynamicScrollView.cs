using UnityEngine;

/// <summary>
/// A vertical list whose content grows with its items. Every item is itemHeight tall.
/// </summary>
public class DynamicScrollView : MonoBehaviour
{
    public RectTransform scrollContent;
    public float itemHeight = 100f;

    /// <summary>
    /// Fits the content height to the items it holds now.
    /// </summary>
    public void SetContentHeight()
    {
        scrollContent.sizeDelta = new Vector2(scrollContent.sizeDelta.x, scrollContent.childCount * itemHeight);
    }
}
