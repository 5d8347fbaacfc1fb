using UnityEngine;

/// <summary>
/// On click, calls Reload on the gun held in GunManager.myGun.
/// </summary>
public class BtnReload : MonoBehaviour {
    private Gun myGun;
	void Start () {
        myGun = GameObject.FindGameObjectWithTag("Gun").GetComponent<Gun>();
	}
	
	void OnClick () {
        GunManager.myGun.Reload();
	}
}
