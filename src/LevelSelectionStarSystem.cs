/*
 * Sets up one level button on the level-select map. In Start, when GlobalDataHandler's lock call
 * for this arena and level returns false, the button is shown as open: number, default material,
 * star holder and collider are enabled, and one star sprite is filled per earned star. The camera
 * is then panned to the furthest open level through a delayed scrollCamera. A tap forwards num to
 * MenuUIHandler.levelOpenButtonClick.
 */
using UnityEngine;

public class LevelSelectionStarSystem : MonoBehaviour
{

    public SpriteRenderer[] StarImage;

    public TextMesh numText;

    public int num;
  
    private int starNum;


    private Animator anim;

    private Vector2 camPos;

    private string arenaNum = string.Empty;

    void Start()
    {
        arenaNum = DynamicUIScript.instance.ArenaNum;

        // number vise dynamic check karvi 
       
        if (!GlobalDataHandler.instance.setMissionTypeLockStatus(arenaNum + "-Levels-" + num , false))
        {

            this.numText.text = num.ToString();

            this.GetComponent<Renderer>().material = MenuUIHandler.instance.defaultMat;

            this.transform.GetChild(0).gameObject.SetActive(true); // star

            this.GetComponent<BoxCollider>().enabled = true;

            // Scrolls when the next level's lock call returns true, meaning this is the last open
            // level; level 40 has no successor and always scrolls, and numbers above 40 never do.
            if (num != 40)
            {
                if (num < 40)
                {
                    if (GlobalDataHandler.instance.setMissionTypeLockStatus(arenaNum + "-Levels-" + (num+1), false)){
                        Invoke("scrollCamera", 1.0f);
                    }
                }

            }
            else if (num == 40)
            {
                Invoke("scrollCamera", 1.0f);
            }
            



            // The earned star count fills StarImage in order; for example, 2 fills the first two
            // stars, and it must not exceed StarImage.Length.
            this.starNum = GlobalDataHandler.instance.setLevelStatus(arenaNum + "-Levels-" + num, 0, false);
            for (int i = 0; i < starNum; i++)
            {
                StarImage[i].sprite = MenuUIHandler.instance.fillStarArena01;
            }

        }

    }

    /// <summary>
    /// Runs one second after Start through Invoke. It shows the lock image, starts the Animator and
    /// moves PC2DPanTarget to this button's x while keeping its y; any exception, such as a missing
    /// Animator or target object, is caught and ignored.
    /// </summary>
    void scrollCamera()
    {
        try
        {
            anim = this.GetComponent<Animator>();
            this.transform.GetChild(1).gameObject.SetActive(true); // lock image
            anim.enabled = true;

            MenuUIHandler.instance.currentTargetObject = GameObject.Find("PC2DPanTarget");

            MenuUIHandler.instance.currentTargetObject.transform.position = new Vector2(this.transform.position.x, MenuUIHandler.instance.currentTargetObject.transform.position.y);


        }
        catch (System.Exception)
        {

        }

    }

    void OnMouseDown()
    {
        MenuUIHandler.instance.levelOpenButtonClick((num).ToString());
    }



}
