using UnityEngine;

/// <summary>
/// Sets GunManager.myGun.continusFire while the button is held down and clears it when the button
/// is released.
/// </summary>
public class BtnShoot : MonoBehaviour {

    void OnPress(bool pressed)
    {
        if (pressed)
        {
            print("pressed");
            GunManager.myGun.continusFire = true;
        }
        else
        {
            GunManager.myGun.continusFire = false;
        }
    }
}
