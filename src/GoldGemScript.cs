using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GoldGemScript : MonoBehaviour
{
    public SlotControler.ItemType MyType;
    public bool DeaccelarateB;
    public Vector2 StopPosition;
    float MoveEndSpeed;
    float ReductionSpeed;
    float MoveSpeed;
    bool StartMoving;
    bool StopAll;
    bool MoveUp;
    bool PauseIt;
    Transform PreviousItem;

    // Start is called before the first frame update
    void Start()
    {
        PauseIt = false;
        StartMoving = false;
        StopAll = false;
    }

    public void PauseItem (bool SetTo)
    {
        PauseIt = SetTo;
    }

    // Update is called once per frame
    void Update()
    {
        
        if(!PauseIt)
        {
            if (StartMoving)
            {
                if (MoveUp)
                {
                    // During the MoveUp window, set by MoveUpBoolSet, the symbol rises at a tenth
                    // of the speed before falling.
                    transform.position += new Vector3(0f, (MoveSpeed * Time.deltaTime) / 10, 0f);
                }
                else
                {
                    transform.position -= new Vector3(0f, MoveSpeed * Time.deltaTime, 0f);

                    // Speed drops by 20 per second only once the reel is told to decelerate. At 5
                    // or below, the stopping coroutine starts once and this branch turns off.
                    if (MoveSpeed > 5f)
                    {
                        if (DeaccelarateB)
                        {
                            MoveSpeed -= (Time.deltaTime * 20f);
                        }
                    }
                    else
                    {
                        StartCoroutine(StartToStop());
                        StartMoving = false;
                    }

                    // Wraps a symbol leaving the bottom to sit 70 above its PreviousItem, so the
                    // six symbols stay 70 apart.
                    if (GetComponent<RectTransform>().anchoredPosition.y < -140f)
                    {
                        
                        GetComponent<RectTransform>().anchoredPosition = PreviousItem.GetComponent<RectTransform>().anchoredPosition + new Vector2(0f, 70f);
                    }
                }
            }
        }
        
    }

    public void StartThemToMove(float StartMoveSpeed, float VerticleStopPosition)
    {
        StopAll = false;
        StartCoroutine(MoveUpBoolSet());

        if (PreviousItem == null)
        {
            // Symbol i follows symbol i+1, and the last (index 5) follows symbol 0. This assumes
            // exactly six children. The link is cached after the first spin.
            if (transform.GetSiblingIndex() < 5)
            {
                PreviousItem = transform.parent.GetChild(transform.GetSiblingIndex() + 1);
            }
            else
            {
                PreviousItem = transform.parent.GetChild(0);
            }


            
        }

        MoveSpeed = StartMoveSpeed;
        StartMoving = true;
        StopPosition = transform.GetComponent<RectTransform>().anchoredPosition;
        StopPosition.y = VerticleStopPosition;
        DeaccelarateB = false;
    }


    IEnumerator StartToStop()
    {
        // A stop position of 0 marks the symbol chosen to land. It alone drives the settle and
        // reports the result.
        if (StopPosition.y == 0f)
        {
            while (transform.GetComponent<RectTransform>().anchoredPosition.y < StopPosition.y + 10f)
            {
                yield return new WaitWhile(() => WaitIfPaused());
                transform.position -= new Vector3(0f, MoveSpeed * Time.deltaTime, 0f);

                if (GetComponent<RectTransform>().anchoredPosition.y < -140f)
                {

                    GetComponent<RectTransform>().anchoredPosition = PreviousItem.GetComponent<RectTransform>().anchoredPosition + new Vector2(0f, 70f);
                }


                yield return new WaitForEndOfFrame();
            }

            // Overshoots to -13 before the reel is stopped, then creeps back up to 0 at a fixed
            // 1.2 per second.
            while (transform.GetComponent<RectTransform>().anchoredPosition.y > -13f)
            {
                yield return new WaitWhile(() => WaitIfPaused());
                transform.position -= new Vector3(0f, MoveSpeed * Time.deltaTime, 0f);
                yield return new WaitForEndOfFrame();
            }

            // Stops every other symbol on this reel and starts the next reel decelerating.
            transform.parent.GetComponent<ItemParentScript>().StopAll();

            while (transform.GetComponent<RectTransform>().anchoredPosition.y < 0)
            {
                yield return new WaitWhile(() => WaitIfPaused());
                transform.position += new Vector3(0f, 1.2f * Time.deltaTime, 0f);
                yield return new WaitForEndOfFrame();
            }


            SlotControler._Inst.SlotStopped(MyType);
        }
        else
        {
            while (true)
            {
                if(StopAll)
                {
                    break;
                }

                yield return new WaitWhile(() => WaitIfPaused());
                transform.position -= new Vector3(0f, MoveSpeed * Time.deltaTime, 0f);

                if (GetComponent<RectTransform>().anchoredPosition.y < -140f)
                {

                    GetComponent<RectTransform>().anchoredPosition = PreviousItem.GetComponent<RectTransform>().anchoredPosition + new Vector2(0f, 70f);
                }

                yield return new WaitForEndOfFrame();
            }

            // Speed is computed once from the remaining distance, so every symbol reaches its slot
            // after about the same time.
            MoveEndSpeed = Mathf.Abs(transform.GetComponent<RectTransform>().anchoredPosition.y - StopPosition.y) * SlotControler._Inst.MultiplierFloat;
            while (transform.GetComponent<RectTransform>().anchoredPosition.y < StopPosition.y)
            {
                yield return new WaitWhile(() => WaitIfPaused());
                transform.position += new Vector3(0f, MoveEndSpeed * Time.deltaTime, 0f);
                yield return new WaitForEndOfFrame();
            }
        }

    }

    IEnumerator MoveUpBoolSet()
    {
        MoveUp = true;
        yield return new WaitForSeconds(SlotControler._Inst.TimeToMoveUp);
        MoveUp = false;
    }

    public void StopIt()
    {
        // Zeroing speed also ends the falling loops of a symbol still in StartToStop.
        MoveSpeed = 0f;
        StopAll = true;
    }

    bool WaitIfPaused()
    {
        return PauseIt;
    }
}
