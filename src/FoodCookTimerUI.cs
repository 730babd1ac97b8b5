/*
 * Each time it is enabled, fills a radial image from empty to full over cookTime seconds, adding
 * 1/(cookTime*10) every 0.1 s, then stops.
 */
using UnityEngine;
using UnityEngine.UI;
public class FoodCookTimerUI : MonoBehaviour {

	public float cookTime;
	public Image cooking360Image;
    
	void OnEnable()
	{
        cooking360Image.fillAmount = 0;
        CancelInvoke("startCookingTimer");
        InvokeRepeating("startCookingTimer", 0.1f, 0.1f);

		
	}
	

	void startCookingTimer () 
	{
		if (cooking360Image.fillAmount < 1) {
            cooking360Image.fillAmount += (1 / (cookTime*10));
            
        }
		else 
		{
			CancelInvoke();
			
		}

		
	}
	
}
