/*
 * On click, calls DataManager.BuyBullet with an argument of 1.
 */
using UnityEngine;

public class BtnBuyBullet : MonoBehaviour {
    void OnClick()
    {
        DataManager.BuyBullet(1);
    }
}
