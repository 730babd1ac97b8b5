using UnityEngine;

public class ColorBliendScript : MonoBehaviour
{
    public GameObject tick0;
    public GameObject tick1;
    public GameObject tick2;
    public GameObject tick3;

    private int num;
  
    private void OnEnable()
    {

        // A missing key reads as 0, so the first tick shows by default. Ticks are only switched on
        // here, never off.
        num = PlayerPrefs.GetInt("ColorBliend");
        switch (num)
        {
            case 0:
                tick0.SetActive(true);
                break;
            case 1:
                tick1.SetActive(true);
                break;
            case 2:
                tick2.SetActive(true);
                break;
            case 3:
                tick3.SetActive(true);
                break;
        }
    }

    public void colorBliendSelected(GameObject obj)
    {
        tick0.SetActive(false);
        tick1.SetActive(false);
        tick2.SetActive(false);
        tick3.SetActive(false);
        obj.SetActive(true);

    }


    public void colorBliend(int colorNum)
    {      
        num = colorNum;
    }
    /// <summary>
    /// Saves num, which holds the saved setting read in OnEnable unless colorBliend was called
    /// since. The tick shown and the saved value come from separate handlers.
    /// </summary>
    public void colorBliendOKButtonClicked(GameObject obj)
    {
        PlayerPrefs.SetInt("ColorBliend", num);
        obj.SetActive(false);
        Debug.Log("Color number is  " + PlayerPrefs.GetInt("ColorBliend"));
       
    }

 
}
