/*
 * Drives a damage-upgrade control for one gun: at Start and after each OnClick upgrade, the max
 * label is shown and this object destroyed once the level is capped.
 */
using UnityEngine;

public class BtnUpgradeDamage : MonoBehaviour
{

    public GunData myGunData;

    public GameObject damageMaxLabel;

    private bool reachMaxLevel;

    // Use this for initialization
    void Start()
    {
        // Capped means LvDamage is at least totalLevel - 1, e.g. LvDamage 4 with totalLevel 5.
        if (myGunData.LvDamage >= myGunData.totalLevel - 1)
        {
            damageMaxLabel.SetActive(true);
            Destroy(gameObject);
        }
        else
        {
            damageMaxLabel.SetActive(false);
        }


        if (!myGunData.Equiped)
        {
            gameObject.SetActive(false);
        }
    }


    private void OnClick()
    {
        if (myGunData.Bought)
        {
            myGunData.UpgradeDamage(out reachMaxLevel);

            if (reachMaxLevel)
            {
                damageMaxLabel.SetActive(true);
                Destroy(gameObject);

            }
            else
            {
                damageMaxLabel.SetActive(false);
            }
        }
    }
}
