using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What FoodCourtManager's unlock panel shows for one locked restaurant: its pictures, what it
/// needs and its price in gold and gems.
/// </summary>
[Serializable]
public class UnlockPanelObject
{
    public Sprite topSprite;
    public Sprite imageSprite;
    public Sprite descriptionSprite;
    public string requirement;
    public string goldAmount;
    public string gemAmount;

    public void SetUnlockPanel(Image top, Image image, Image desc, Text req, Text gold, Text gem)
    {
        top.sprite = topSprite;
        image.sprite = imageSprite;
        desc.sprite = descriptionSprite;
        req.text = requirement;
        gold.text = goldAmount;
        gem.text = gemAmount;
    }
}
