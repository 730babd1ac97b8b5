/*
 * Runs a drink machine's animation cycle. On enable it shows the idle character, waits half a
 * second, then reads the game manager's upgrade level to pick a fill time and a set of animators.
 * It then runs one cycle with the hit character and those animators switched on. refreshGlass
 * restarts the cycle with whatever settings were last chosen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine
;
public class JuiceMachineHandlerScriptArena05 : MonoBehaviour
{
                
	public Animator[] CapAnimation, ScrewAnimation, GlowAnimation;
            private int Upgrade;
            public Sprite[] WaterCupBlank, waterCupFill;
            public SpriteRenderer GlowSprite;
	public GameObject JacobHit, JacobIdel;
                [HideInInspector]
                
	public float GlassFillTimer = 2;


                private void OnEnable()
                {
		JacobHit.SetActive(false);
		JacobIdel.SetActive(true);
		StartCoroutine(_startMachine());
	
  }



                
	/// <summary>
	/// Upgrade indexes CapAnimation, ScrewAnimation and GlowAnimation, so levels 0–3 need four
	/// entries in each array. Any other level leaves Upgrade and GlassFillTimer at their previous
	/// values.
	/// </summary>
	IEnumerator _startMachine()
	{
		
	yield return new WaitForSeconds(0.5f);
		switch (Arena05GameManager.instance.drinkMachineUpgradeValue)
		{
			case 0:
				GlassFillTimer = 14;
				Upgrade = 0;
				break;
			case 1:
				GlassFillTimer = 7;

				Upgrade = 1;
				break;
			case 2:
				GlassFillTimer = 9;

				Upgrade = 2;
				break;
			case 3:
				GlassFillTimer = 5;
				Upgrade = 3;
				break;
		}
		StartCoroutine(startMachine());

	}

	IEnumerator startMachine()
	{
		
		CapAnimation[Upgrade].enabled = true;
		ScrewAnimation[Upgrade].enabled = true;
		GlowAnimation[Upgrade].enabled = true;
		JacobHit.SetActive(true);
		JacobIdel.SetActive(false);
		// The cycle lasts GlassFillTimer seconds: 14 at level 0, 7 at level 1, 9 at level 2 and 5
		// at level 3.
		yield return new WaitForSeconds(GlassFillTimer);
		JacobHit.SetActive(false);
		JacobIdel.SetActive(true);
		CapAnimation[Upgrade].enabled = false;
		ScrewAnimation[Upgrade].enabled = false;
		GlowAnimation[Upgrade].enabled = false;
		GlowSprite.color = Color.white;

	}
	public void refreshGlass()
    {
		// This also stops a pending _startMachine. If refreshGlass is called in the first
		// half-second, the level lookup is skipped and the current Upgrade and timer are used.
		StopAllCoroutines();
        StartCoroutine(startMachine());
	}


}
