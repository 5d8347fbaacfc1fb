/*
 * Shows and hides a UI element in one of two styles. FlyInOut slides the transform with HOTween
 * between its placed position and an offset position, while OnOff simply activates or deactivates
 * the object. Showed reports whether Show or Hide was called last.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;

public class UIElementControl : MonoBehaviour {
    public UIMoveStyle moveStyle;

    public UIMoveDirection direction;     //UI每次移动的方向

    public float showTime;                      //UI显示或隐藏需要花费的时间

    public float showDelayTime;
    public float hideDelayTime;            //UI显示或隐藏延时

    private Vector3 originalPos;               //记录原始坐标
    private Vector3 targetPos;

    private Transform myTrans;

    private bool showed = false;

    public bool Showed
    {
        get { return showed; }
    }

    void Awake()
    {
        myTrans = transform;
        // Awake stores the placed position first. For FlyInOut it then shifts the transform 1.8
        // units vertically or 2 units horizontally and keeps that point as targetPos, so the
        // element starts at the offset position until Show is called.
        originalPos = myTrans.position;
        switch(moveStyle)
        {
            case UIMoveStyle.FlyInOut:
                switch(direction)
                {
                    case UIMoveDirection.Up:
                        // The compound assignment both moves the transform and returns the new
                        // position, which is stored in targetPos.
                        targetPos = (myTrans.position += Vector3.up * 1.8f);
                        break;
                    case UIMoveDirection.Down:
                        targetPos = (myTrans.position += Vector3.down * 1.8f);
                        break;
                    case UIMoveDirection.Left:
                        targetPos = (myTrans.position += Vector3.left * 2);
                        break;
                    case UIMoveDirection.Right:
                        targetPos = (myTrans.position += Vector3.right * 2);
                        break;
                    default:
                        break;
                }
                break;
            default:
                break;
        }
    }

    public void Show()
    {
        switch(moveStyle)
        {
            case UIMoveStyle.FlyInOut:
                // After showDelayTime, eases back to originalPos over showTime;
                // TimeScaleIndependentUpdate makes the tween advance independently of
                // Time.timeScale.
                HOTween.To(myTrans, showTime,
                    new TweenParms()
                    .Prop("position", originalPos)
                    .Delay(showDelayTime)
                    .Ease(EaseType.EaseOutQuart)
                    .UpdateType(UpdateType.TimeScaleIndependentUpdate)
                    .TimeScale(1));
                break;
            case UIMoveStyle.OnOff:
                gameObject.SetActive(true);
                break;
            default:
                break;
        }
        // showed changes as soon as Show is called, not when the tween finishes.
        showed = true;
    }

    public void Hide()
    {
        switch(moveStyle)
        {
            case UIMoveStyle.FlyInOut:
                // Hiding reuses showTime as its duration and eases toward the offset position
                // stored in targetPos.
                HOTween.To(myTrans, showTime,
                    new TweenParms()
                    .Prop("position", targetPos)
                    .Delay(hideDelayTime)
                    .Ease(EaseType.EaseInQuad)
                    .UpdateType(UpdateType.TimeScaleIndependentUpdate)
                    .TimeScale(1));
                break;
            case UIMoveStyle.OnOff:
                gameObject.SetActive(false);
                break;
            default:
                break;
        }
        showed = false;
    }

    void Deactive()
    {
        gameObject.SetActive(false);
    }

}
