/*
 * A pickup whose Work adds addCount grenades and plays the bullet pickup sound.
 */
using UnityEngine;

public class PropsAddGrenade : PropsBase
{
    public int addCount;

    public override void Work()
    {
        base.Work();
        DataManager.AddGrenadeCount(addCount);
        AudioController.Play("Pickup_Bullet");
    }
}
