using UnityEngine;

/// <summary>
/// Equip button for one gun, paired with an "equipped" label and that gun's upgrade buttons. Each
/// time the object is enabled, it hides itself and shows the label if the gun is already equipped.
/// A click calls EquipManager.Reset, equips the gun, swaps this button for the label and shows the
/// upgrade buttons. HideBtnUpgrades hides those upgrade buttons again.
/// </summary>
public class BtnEquip : MonoBehaviour
{
    public GunData myGunData;
    public GameObject labelEquiped;
    public GameObject[] btnUpgrades;

    // Use this for initialization
    void OnEnable()
    {
        if (myGunData.Equiped)
        {
            labelEquiped.SetActive(true);
            this.gameObject.SetActive(false);
        }
        else
        {
            labelEquiped.SetActive(false);
        }
    }

    void OnClick()
    {
        EquipManager.Reset();//disactive all other "label equiped"

        myGunData.Equip();
        labelEquiped.SetActive(true);
        this.gameObject.SetActive(false);

        ShowBtnUpgrades();
    }

    void ShowBtnUpgrades()
    {
        foreach (GameObject go in btnUpgrades)
        {
            // Unity's object truth test is false for null or destroyed objects, so empty or
            // destroyed slots in btnUpgrades are skipped rather than throwing.
            if (go)
            {
                go.SetActive(true);
            }
        }
    }

    /// <summary>
    /// EquipManager calls this when another gun is equipped.
    /// </summary>
    public void HideBtnUpgrades()
    {
        foreach (GameObject go in btnUpgrades)
        {
            if (go)
            {
                go.SetActive(false);
            }
        }
    }
}
