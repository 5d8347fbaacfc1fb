using UnityEngine;

/// <summary>
/// Buy button for one gun, paired with that gun's equip button. If the gun is already bought at
/// Start, or a click buys it successfully, it shows the equip button and destroys itself; otherwise
/// the equip button stays hidden.
/// </summary>
public class BtnBuyWeapon : MonoBehaviour {
    public GunData myGunData;
    public GameObject btnEquip;

	// Use this for initialization
	void Start () {
        if (myGunData.Bought)
        {
            btnEquip.SetActive(true);
            Destroy(this.gameObject);
        }
        else
        {
            btnEquip.SetActive(false);
        }

	}

    void OnClick()
    {
        bool boughtSucceed;
        // Buy reports success through the out flag; when it fails, nothing below runs and this
        // button remains.
        myGunData.Buy (out boughtSucceed);


        if(boughtSucceed)
        {
            btnEquip.SetActive(true);
            Destroy(this.gameObject);
        }
    }
}
