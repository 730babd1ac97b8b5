using UnityEngine;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// A tap readies the next free unlocked item; on an object whose name contains "IceCreamDispencer"
/// it starts a timed batch instead.
/// </summary>
public class OnClickEnabled : MonoBehaviour {

	public List<GameObject> items;

	[Header(" --Need refrence on IceCream Machine only--")]
	public IceCreamDispencer[] iceCreamDispencerScript;
	private float iceCreamMachineTime = 13f;
    private bool startIceCreamMachine = false;
	public AudioSource audSorce;
	

	void OnEnable()
    {
        GetComponent<TouchScript.Gestures.PressGesture>().Pressed += pressedhandler;
        GetComponent<TouchScript.Gestures.ReleaseGesture>().Released += releasedHandler;
    }

	private void pressedhandler(object sender, System.EventArgs e)
    {
		if (gameObject.name.Contains ("IceCreamDispencer"))
		{
            // Ignores taps while a batch runs; the coroutine clears the flag when done.
            if (!startIceCreamMachine)
            {
                startIceCreamMachine = true;
                // Levels 1 and 2 share 7 seconds; any other level keeps the previous time,
                // starting at 13.
                switch (Arena02GameManager.instance.customerIceCreamMachineUpgrade)
                {
                    case 0:
                        iceCreamMachineTime = 15;
                        break;
                    case 1:
                        iceCreamMachineTime = 7;
                        break;
                    case 2:
                        iceCreamMachineTime = 7;
                        break;
                    case 3:
                        iceCreamMachineTime = 4;
                        break;
                }
				GetComponent<BoxCollider>().enabled = false;
				// IceCreamMachineUpgradeValue must be a valid index into iceCreamDispencerScript.
				iceCreamDispencerScript[Arena02GameManager.instance.IceCreamMachineUpgradeValue].hitOnMachine(iceCreamMachineTime,Arena02GameManager.instance.customerIceCreamCupUpgrade);
                StartCoroutine(iceCreamCups(iceCreamMachineTime));
            }
            return;
        }
        // Only the first free unlocked slot is filled per tap; the break stops after one.
        for (int i = 0; i < items.Count; i++)
        {
            if (items[i].transform.GetComponent<Availability>().isLock)
            {
                continue;
            }

            if (!items[i].transform.GetChild(0).gameObject.activeSelf)
            {
                items[i].transform.GetChild(0).gameObject.SetActive(true);
                audSorce.Play();
                break;
            }
        }
    }

    IEnumerator iceCreamCups(float time)
    {
        audSorce.clip = SoundManagerArena02.instance.cooking_IceCreamMachine;
        audSorce.Play();
        // At upgrade level 3 this waits 4 + 0.15 = 4.15 seconds.
        yield return new WaitForSeconds(time + 0.15f);
        audSorce.Stop();
        // Unlike a normal tap, this fills every free unlocked slot, with one sound per slot
        // filled.
        for (int i = 0; i < items.Count; i++)
        {
            if (items[i].transform.GetComponent<Availability>().isLock)
            {
                continue;
            }
            if (!items[i].transform.GetChild(0).gameObject.activeSelf)
            {
                items[i].transform.GetChild(0).gameObject.SetActive(true);
                SoundScript._instance.playMe(SoundScript._instance.CornCompleteSound);
            }
        }
        startIceCreamMachine = false;
    }

	private void releasedHandler(object sender, System.EventArgs e)
	{
		
	}

    void OnDisable()
    {
        GetComponent<TouchScript.Gestures.PressGesture>().Pressed -= pressedhandler;
        GetComponent<TouchScript.Gestures.ReleaseGesture>().Released -= releasedHandler;
    }
}
