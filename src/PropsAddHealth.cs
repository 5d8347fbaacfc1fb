/*
 * A pickup whose Work adds health points and plays the health sound.
 */
using UnityEngine;

public class PropsAddHealth : PropsBase
{
    public int health = 2;

    public override void Work()
    {
        base.Work();

        DataManager.AddHealth(health);

        AudioController.Play("Pickup_Health");
    }
}
