/*
 * Shows UI feedback (blood splatter, floating text, wave numbers, power-up notices, a
 * not-enough-coins panel and add-item hints) through static methods that any script can call
 * without a reference. Start copies the inspector-assigned prefabs and parents into static fields,
 * so the Show methods work only after a Display instance has started, and the last instance to
 * start wins. Most methods spawn from the "UI" pool, attach the result under a fixed parent, reset
 * its scale to one and place it by local position.
 */
using UnityEngine;

public class Display : MonoBehaviour 
{
	public Transform bloodSplatter;
	public Transform textLabel;
	public Transform waveLabel;
	public Transform powerUp;
	public Transform labelParentGamePlaying;
	public Transform labelParentWeapon;
	public Transform clickToAdd;
	public Transform addBulletParent;
	public Transform addGrenadeParent;
	public Transform addCoinsParent;
	public Transform panelNotEnoughCoins;
	
	/// <summary>
	/// Static copies of the inspector fields, filled by Start, let the static Show methods reach
	/// this scene's prefabs and parents.
	/// </summary>
	static Transform _bloodSplatter;
	static Transform _labelParentGamePlaying;
	static Transform _labelParentWeapon;
	static Transform _waveLabel;
	static Transform _textLabel;
	static Transform _powerUp;
	static Transform _clickToAdd;
	static Transform _addBulletParent;
	static Transform _addGrenadeParent;
	static Transform _addCoinsParent;
	static Transform _panelNotEnoughCoins;
	
	void Start () 
	{
		_bloodSplatter = bloodSplatter;
		_labelParentGamePlaying = labelParentGamePlaying;
		_labelParentWeapon = labelParentWeapon;
		_textLabel = textLabel;
		_waveLabel = waveLabel;
		_powerUp = powerUp;
		_addBulletParent = addBulletParent;
		_addGrenadeParent = addGrenadeParent;
		_addCoinsParent = addCoinsParent;
		_clickToAdd = clickToAdd;
		_panelNotEnoughCoins = panelNotEnoughCoins;
	}
	
	public static void ShowBloodSplatter ()
	{
		Transform bt = PoolManager.Pools["UI"].Spawn(_bloodSplatter, _labelParentGamePlaying.position, Quaternion.identity);
		// Setting parent keeps the world transform, so scale and position are reset afterwards in
		// the parent's local space; here the splatter sits 320 units up.
		bt.parent = _labelParentGamePlaying;
		bt.localScale = Vector3.one;
		bt.localPosition = new Vector3(0, 320, 0);
	}
	
	public static void ShowText (string text, int yPos)
	{
		Transform t = PoolManager.Pools["UI"].Spawn(_textLabel, _labelParentGamePlaying.position, Quaternion.identity);
		t.parent = _labelParentGamePlaying;
		t.localScale = Vector3.one;
		t.localPosition = new Vector3(0, yPos, 0);
		
		// The text goes to the first UILabel found on the spawned object or its children.
		t.GetComponentInChildren<UILabel>().text = text;
	}
	
	public static void ShowWaveLabel (int waveCount)
	{
		Transform t = PoolManager.Pools["UI"].Spawn(_waveLabel, _labelParentGamePlaying.position, Quaternion.identity);
		t.parent = _labelParentGamePlaying;
		t.localScale = Vector3.one;
		t.localPosition = new Vector3(0, 320, 0);
		
		// Example: waveCount 3 shows "wAvE 3".
		t.GetComponentInChildren<UILabel>().text = "wAvE " + waveCount.ToString();
	}
	
	public static void ShowPowerUp ()
	{
		Transform t = PoolManager.Pools["UI"].Spawn(_powerUp, _labelParentGamePlaying.position, Quaternion.identity);
		t.parent = _labelParentGamePlaying;
		t.localScale = Vector3.one;
		t.localPosition = new Vector3(0, 320, 0);
	}
	
	public static void ShowPanelNotEnoughCoins ()
	{
		// Unlike the other methods, this one instantiates a fresh panel on each call instead of
		// taking one from the pool, and places it under the weapon label parent.
		GameObject go = Instantiate(_panelNotEnoughCoins.gameObject, _labelParentWeapon.position, Quaternion.identity) as GameObject;
		go.transform.parent = _labelParentWeapon;
		go.transform.localScale = Vector3.one;
		go.transform.localPosition = new Vector3(0, 320, -50);
	}
	
	public static void ShowAddBulletHint ()
	{
		// Any active object tagged ClickToAdd blocks a new hint, so these three hint methods add
		// no second hint while one is active.
		GameObject hint = GameObject.FindGameObjectWithTag("ClickToAdd");
		if (hint == null)
		{
			Transform t = PoolManager.Pools["UI"].Spawn(_clickToAdd, _addBulletParent.position, Quaternion.identity);
			t.parent = _addBulletParent;
			t.localScale = Vector3.one;
		}
	}
	
	public static void ShowAddGrenadeHint ()
	{
		GameObject hint = GameObject.FindGameObjectWithTag("ClickToAdd");
		if (hint == null)
		{
			// Same single-hint check as the bullet hint; only the parent differs.
			Transform t = PoolManager.Pools["UI"].Spawn(_clickToAdd, _addGrenadeParent.position, Quaternion.identity);
			t.parent = _addGrenadeParent;
			t.localScale = Vector3.one;
		}
	}
	
	public static void ShowAddCoinsHint ()
	{
		GameObject hint = GameObject.FindGameObjectWithTag("ClickToAdd");
		if (hint == null)
		{
			Transform t = PoolManager.Pools["UI"].Spawn(_clickToAdd, _addCoinsParent.position, Quaternion.identity);
			t.parent = _addCoinsParent;
			t.localScale = Vector3.one;
		}
	}
}
