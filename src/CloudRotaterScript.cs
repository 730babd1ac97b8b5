using UnityEngine;
public class CloudRotaterScript : MonoBehaviour
{
    float angle;
    public float speed =10;
    public Animator anim;
    public GameObject ship_1;
    public GameObject ship_2;
    public GoToVolcanoScript volCano;
    // Start is called before the first frame update
    void Start()
    {
        ship_2.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // Only keeps angle from growing without bound; eulerAngles wraps anyway.
        if (angle > 360)
        {
            angle = 0;
        }
        // speed is in degrees per second around z.
        angle += speed*Time.deltaTime;

        this.transform.eulerAngles = new Vector3(0, 0, angle);
    }
    /// <summary>
    /// Button handler. Swaps ship_1 for ship_2 and lets GoToVolcanoScript run the boat trip; its
    /// playReverseAnim swaps them back.
    /// </summary>
    public void GlobeRotation()
    {
        SoundControllerMenuScript.instance.buttonClick(SoundControllerMenuScript.instance.clickOnBoatButtonClip);
        anim.SetBool("Rotate",false);
        anim.enabled = true;
        
        ship_1.SetActive(false);
        ship_2.SetActive(true);
        volCano.StartMe();
    }
}
