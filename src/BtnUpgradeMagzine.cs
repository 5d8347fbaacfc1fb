/*
 * Magazine-upgrade button for one gun: Start and OnClick both test the level against the cap and
 * replace the button with the max label once it is reached.
 */
using UnityEngine;

public class BtnUpgradeMagzine : MonoBehaviour
{

    public GunData myGunData;

    public GameObject magzineMaxLabel;

    private bool reachMaxLevel;

    // Use this for initialization
    void Start()
    {
        if (myGunData.LvMagzine >= myGunData.totalLevel - 1)
        {
            magzineMaxLabel.SetActive(true);
            Destroy(gameObject);
        }
        else
        {
            magzineMaxLabel.SetActive(false);
        }

        if (!myGunData.Equiped)
        {
            gameObject.SetActive(false);
        }
    }


    void OnClick()
    {

        if (myGunData.Bought)
        {
            // GunData reports through the out flag whether this upgrade hit the cap, and the label
            // and button follow that flag.
            myGunData.UpgradeMagzine(out reachMaxLevel);

            if (reachMaxLevel)
            {
                magzineMaxLabel.SetActive(true);
                Destroy(gameObject);

            }
            else
            {
                magzineMaxLabel.SetActive(false);
            }
        }
    }
}
