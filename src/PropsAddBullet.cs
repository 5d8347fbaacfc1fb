/*
 * A pickup whose Work adds bullet rounds to GunManager.myGun's stock.
 */
using UnityEngine;

public class PropsAddBullet : PropsBase
{
    public int bullet = 20;

    public override void Work()
    {
        base.Work();

        GunManager.myGun.BulletAdd(bullet);
        AudioController.Play("Pickup_Bullet");
    }
}
