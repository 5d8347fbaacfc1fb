/*
 * Tracks the player's state in a static field and plays the matching animation through PlayerAnim.
 * EnterState is static and uses the PlayerAnim cached in Start, so it works only after Start has
 * run; Gun calls it for firing and reloading. Each frame with no touches sets Idle, and the local
 * position moves halfway back to its starting value.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
    public static PlayerState state;

    private static PlayerAnim myPlayerAnim;

    private Vector3 originalPos;
    private Transform myTrans;

    void Start()
    {
        myPlayerAnim = GetComponent<PlayerAnim>();
        myTrans = transform;
        originalPos = myTrans.localPosition;
    }

    private void OnEnable()
    {

    }
    private void OnDisable()
    {
        CancelInvoke();
    }

    void Update()
    {
        if (TouchManager.touchCount == 0)
        {
            EnterState(PlayerState.Idle);
        }
        myTrans.localPosition = Vector3.Lerp(myTrans.localPosition, originalPos, 0.5f);
    }

    /// <summary>
    /// <para>讓角色進入或轉換狀態，並播放相應動畫</para>
    /// <para>PlayerState.Idle: 閒置</para>
    /// <para>PlayerState.Fire: 射擊</para>
    /// <para>PlayerState.Reload: 換彈</para>
    /// </summary>
    /// <param name="myState">指定狀態</param>
    public static void EnterState(PlayerState myState)
    {
        state = myState;
        myPlayerAnim.PlayAnim(myState);
    }

    private void FixPosition()
    {
        myTrans.localPosition = originalPos;
    }
}
