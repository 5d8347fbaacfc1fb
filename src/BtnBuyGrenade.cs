/*
 * On click, calls DataManager.BuyGrenade with an argument of 1.
 */
using UnityEngine;

public class BtnBuyGrenade : MonoBehaviour {

    void OnClick()
    {
        DataManager.BuyGrenade(1);
    }
}
