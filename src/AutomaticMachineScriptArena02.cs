/*
 * Plays the arena's automatic cooking machine animations for three foods. On start it waits three
 * seconds and then runs all three stations together once. Glows, animators and smoke switch on,
 * the food objects appear a tenth of a second later, and after three more seconds everything is
 * switched off and the air pump sprite is reset. Each public bake method runs the same cycle for a
 * single station in its own coroutine. The character animation and air pump animator are shared,
 * so whichever cycle ends first switches them off for all stations.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class AutomaticMachineScriptArena02 : MonoBehaviour
{
    /// <summary>
    /// Singleton reference set by the first instance to wake; any later copy destroys its own game
    /// object in Awake.
    /// </summary>
    public static AutomaticMachineScriptArena02 instance = null;

    public Animator LobsterOnPotAnim,ShrimpsOnPotAnim,FishOnPotAnim,Lobsteranim, ShrimpAnim, FishAnim, LobsterDoor, ShrimpDoor, FishDoor, AirPumpAnim;
    public GameObject Lobster, Shrimps, Fish, LobsterGlow, ShrimpsGlow,FishGlow,LobsterdoorSmoke, ShrimpsDoorSmoke,FishDoorSmoke;
    public Animation characterAnim;
    /// <summary>
    /// Sprite put back on airPumpSpriteRenderer at the end of every cycle, so the pump shows this
    /// fixed image once its animator is disabled.
    /// </summary>
    public Sprite airPumpSprite;
   public SpriteRenderer airPumpSpriteRenderer;
    void Awake()
    {

        if (instance == null)
        {

            instance = this;
        }
        else
        {
            Destroy(this.gameObject);
        }
    }


    void Start()
    {
        StartCoroutine(initAutomaticFoodmachine());
    }
public IEnumerator initAutomaticFoodmachine(){
   
    
   
    
    // The first automatic run starts three seconds after Start.
    yield return new WaitForSeconds(3f);
     LobsterGlow.SetActive(true);
        ShrimpsGlow.SetActive(true);
        FishGlow.SetActive(true);
        characterAnim.enabled = true;
        LobsterOnPotAnim.enabled = true;
        Lobsteranim.enabled = true;
        LobsterDoor.enabled = true;
        LobsterdoorSmoke.SetActive(true);
        
        ShrimpsOnPotAnim.enabled=true;
        ShrimpAnim.enabled = true;
        ShrimpDoor.enabled = true;
        ShrimpsDoorSmoke.SetActive(true);
        
        FishOnPotAnim.enabled=true;
        FishAnim.enabled = true;
        FishDoor.enabled = true;
        FishDoorSmoke.SetActive(true);
       
        // Food objects are activated a tenth of a second after their pot and door animators start.
        yield return new WaitForSeconds(0.1f);
        Lobster.SetActive(true);
        Shrimps.SetActive(true);
        Fish.SetActive(true);
         AirPumpAnim.enabled=true;
        // All three stations run for three seconds before being stopped.
        yield return new WaitForSeconds(3f);
       
       
        characterAnim.enabled = false;
        LobsterOnPotAnim.enabled = false;
        Lobsteranim.enabled = false;
        LobsterDoor.enabled = false;
        LobsterdoorSmoke.SetActive(false);

        ShrimpsOnPotAnim.enabled = false;
        ShrimpAnim.enabled = false;
        ShrimpDoor.enabled = false;

        FishOnPotAnim.enabled = false;
        FishAnim.enabled = false;
        FishDoor.enabled = false;
        

        ShrimpsDoorSmoke.SetActive(false);
        AirPumpAnim.enabled=false;
        // Disabling the animator leaves whatever frame it was on, so the sprite is set explicitly
        // afterwards.
        airPumpSpriteRenderer.sprite=airPumpSprite;
        LobsterGlow.SetActive(false);
        ShrimpsGlow.SetActive(false);
        FishGlow.SetActive(false);
        FishDoorSmoke.SetActive(false);
}


    /// <summary>
    /// Each call starts an independent coroutine; calling again before the three seconds end starts
    /// a second cycle that overlaps the first.
    /// </summary>
    public void bakeLobster()
    {
        StartCoroutine(bake_Lobster());
    }

    public void bakeShrimps()
    {
        StartCoroutine(bake_Shrimps());
    }
    public void bakeFish()
    {
        StartCoroutine(bake_Fish());
    }
    IEnumerator bake_Lobster()
    {
        LobsterGlow.SetActive(true);
        characterAnim.enabled = true;
        // The pot and door objects are deactivated and then reactivated so their animators start
        // over from their entry state when enabled again.
        LobsterOnPotAnim.gameObject.SetActive(false);
        LobsterDoor.gameObject.SetActive(false);
        // The short wait lets at least one frame pass between deactivation and reactivation.
        yield return new WaitForSeconds(0.01f);
        LobsterOnPotAnim.gameObject.SetActive(true);
        Lobster.SetActive(true);
        LobsterDoor.gameObject.SetActive(true);
        AirPumpAnim.enabled = true;
        LobsterOnPotAnim.enabled = true;
        Lobsteranim.enabled = true;
        LobsterDoor.enabled = true;
       LobsterdoorSmoke.SetActive(true);

        // The station plays for three seconds before everything it switched on is turned off
        // again.
        yield return new WaitForSeconds(3f);
        characterAnim.enabled = false;
        LobsterOnPotAnim.enabled = false;
        Lobsteranim.enabled = false;
        LobsterDoor.enabled = false;
        LobsterdoorSmoke.SetActive(false);
        AirPumpAnim.enabled = false;
        airPumpSpriteRenderer.sprite=airPumpSprite;
        LobsterGlow.SetActive(false);
    }

    /// <summary>
    /// Same sequence as bake_Lobster, applied to the shrimp station's objects.
    /// </summary>
    IEnumerator bake_Shrimps()
    {
        ShrimpsGlow.SetActive(true);
        characterAnim.enabled = true;
        ShrimpsOnPotAnim.gameObject.SetActive(false);
        ShrimpDoor.gameObject.SetActive(false);
        yield return new WaitForSeconds(0.01f);
        ShrimpsOnPotAnim.gameObject.SetActive(true);
        Shrimps.SetActive(true);
        ShrimpDoor.gameObject.SetActive(true);
        AirPumpAnim.enabled = true;
        ShrimpsOnPotAnim.enabled = true;
        ShrimpAnim.enabled = true;
        ShrimpDoor.enabled = true;
        ShrimpsDoorSmoke.SetActive(true);

        yield return new WaitForSeconds(3f);
        characterAnim.enabled = false;
        ShrimpsOnPotAnim.enabled = false;
        ShrimpAnim.enabled = false;
        ShrimpDoor.enabled = false;
        ShrimpsDoorSmoke.SetActive(false);
        AirPumpAnim.enabled = false;
        airPumpSpriteRenderer.sprite=airPumpSprite;
        ShrimpsGlow.SetActive(false);
    }
     /// <summary>
     /// Same sequence as bake_Lobster, applied to the fish station's objects.
     /// </summary>
     IEnumerator bake_Fish()
    {
        FishGlow.SetActive(true);
        characterAnim.enabled = true;
        FishOnPotAnim.gameObject.SetActive(false);
        FishDoor.gameObject.SetActive(false);
        yield return new WaitForSeconds(0.01f);
        FishOnPotAnim.gameObject.SetActive(true);
        Fish.SetActive(true);
        FishDoor.gameObject.SetActive(true);
        AirPumpAnim.enabled = true;
        FishOnPotAnim.enabled = true;
        FishAnim.enabled = true;
        FishDoor.enabled = true;
        FishDoorSmoke.SetActive(true);

        yield return new WaitForSeconds(3f);
        characterAnim.enabled = false;
        FishOnPotAnim.enabled = false;
        FishAnim.enabled = false;
        FishDoor.enabled = false;
        FishDoorSmoke.SetActive(false);
        AirPumpAnim.enabled = false;
        airPumpSpriteRenderer.sprite=airPumpSprite;
        FishGlow.SetActive(false);
    }
}
