/*
 * Start copies the inspector arrays into statics so that the static Reset can use them. Reset
 * unequips each bought gun, shows its equip button and hides the upgrades, matching guns to
 * buttons by index.
 */
using UnityEngine;

public class EquipManager : MonoBehaviour {
	
	// gun datas
	public GunData[] myGunDatas;
	// btn equips
	public GameObject[] btnEquips;
	
	// gun datas
	private static GunData[] _myGunDatas;
	// btn equips
	private static GameObject[] _btnEquips;
	
	void Start() {
		_myGunDatas = myGunDatas;
		_btnEquips = btnEquips;
	}
	
	public static void Reset() {
		// reset all data
		for (int i = 0; i < _myGunDatas.Length; i ++) {
			if (_myGunDatas[i].Bought) {
				_myGunDatas[i].UnEquip();
				_btnEquips[i].SetActive(true);
				_btnEquips[i].GetComponent<BtnEquip>().HideBtnUpgrades();
			}
		}	
	}
}
