/*
 * Reloading-upgrade button for one gun, hidden while the gun is unequipped and replaced by the max
 * label once LvReloading reaches totalLevel - 1.
 */
using UnityEngine;

public class BtnUpgradeReloading : MonoBehaviour
{

    public GunData myGunData;

    public GameObject reloadingMaxLabel;

    private bool reachMaxLevel;

    // Use this for initialization
    void Start()
    {
        // With totalLevel 3, a LvReloading of 2 already counts as maxed.
        if (myGunData.LvReloading >= myGunData.totalLevel - 1)
        {
            reloadingMaxLabel.SetActive(true);
            Destroy(gameObject);
        }
        else
        {
            reloadingMaxLabel.SetActive(false);
        }

        if (!myGunData.Equiped)
        {
            gameObject.SetActive(false);
        }
    }


    void OnClick()
    {

        // Clicks on a gun not yet bought do nothing: no upgrade and no label change.
        if (myGunData.Bought)
        {
            myGunData.UpgradeReloading(out reachMaxLevel);

            if (reachMaxLevel)
            {
                reloadingMaxLabel.SetActive(true);
                Destroy(gameObject);

            }
            else
            {
                reloadingMaxLabel.SetActive(false);
            }
        }
    }
}
