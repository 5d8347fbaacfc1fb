/*
 * A pickup whose Work adds addCount coins and plays the coin sound.
 */
using UnityEngine;

public class PropsAddCoin : PropsBase
{
    public int addCount;

    public override void Work()
    {
        base.Work();
        DataManager.AddCoin(addCount);
        AudioController.Play("Pickup_Coins");
    }
}
