using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ScrollItem : MonoBehaviour
{
    public Text indexText;
    public DynamicScrollView dynamicScrollView;

    // Start is called before the first frame update
    void Start()
    {   
       
        indexText.text = this.transform.name;
       
    }

    public void RemoveWithSound()
    {
        StartCoroutine(Remove());
    }
    IEnumerator Remove()
    {
        // Realtime, so the delay still runs while timeScale is zero.
        yield return new WaitForSecondsRealtime(1.5f);
        OnRemoveMe();
    }

    // Delete Item
    public void OnRemoveMe()
    {
        // DestroyImmediate, not Destroy, so SetContentHeight below already measures the list
        // without this item.
        DestroyImmediate(this.gameObject);
        dynamicScrollView.SetContentHeight();
    }
}
