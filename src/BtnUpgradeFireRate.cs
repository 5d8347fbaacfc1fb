/*
 * Fire-rate version of the upgrade button: it swaps itself for the max label when LvFireRate
 * reaches totalLevel - 1, and OnClick only upgrades once the gun is bought.
 */
using UnityEngine;

public class BtnUpgradeFireRate : MonoBehaviour
{

    public GunData myGunData;

    public GameObject fireRateMaxLabel;

    private bool reachMaxLevel;

    // Use this for initialization
    void Start()
    {
        if (myGunData.LvFireRate >= myGunData.totalLevel - 1)
        {
            fireRateMaxLabel.SetActive(true);
            Destroy(gameObject);
        }
        else
        {
            fireRateMaxLabel.SetActive(false);
        }

        // Unequipped guns keep the button inactive; this check runs after the cap check above.
        if (!myGunData.Equiped)
        {
            gameObject.SetActive(false);
        }
    }


    void OnClick()
    {
        if (myGunData.Bought)
        {
            myGunData.UpgradeFireRate(out reachMaxLevel);

            if (reachMaxLevel)
            {
                fireRateMaxLabel.SetActive(true);
                Destroy(gameObject);

            }
            else
            {
                fireRateMaxLabel.SetActive(false);
            }
        }
    }
}
