/*
 * Holds one gun's purchasable stats and shop labels, saving progress in PlayerPrefs under keys
 * prefixed with gunName. Awake reads the saved levels and bought/equipped flags, and each Set
 * method turns a level into a stat by stepping linearly through its range, then saves it and
 * refreshes its labels. In debug mode the saved data is wiped instead. The Upgrade methods charge
 * price / 20 coins, raise one level up to totalLevel - 1 and recompute that stat. Buy and Equip
 * set and save the flags behind the getters.
 */
using UnityEngine;

public class GunData : MonoBehaviour
{
    public string gunName;

    /// <summary>
    /// 購買價格，每次升級的費用為其二十分之一
    /// </summary>
    public int price;
    /// <summary>
    /// 訓練強度的等級數
    /// </summary>
    public int totalLevel;
    /// <summary>
    /// 據量開火射速訓練資料
    /// </summary>
    public Vector2 fireRateRange;
    /// <summary>
    /// 子彈攻擊力訓練資料
    /// </summary>
    public Vector2 damageRange;
    /// <summary>
    /// 開槍停止時間訓練資料
    /// </summary>
    public Vector2 reloadingRange;
    /// <summary>
    /// 彈匣存儲子彈數量訓練資料
    /// </summary>
    public Vector2 magzineRange;

    /// <summary>
    /// 開火射速訓練數值
    /// </summary>
    private int lvFireRate = 0;
    /// <summary>
    /// 子彈攻擊力訓練數值
    /// </summary>
    private int lvDamage = 0;
    /// <summary>
    /// 開槍停止時間訓練數值
    /// </summary>
    private int lvReloading = 0;
    /// <summary>
    /// 彈匣存儲子彈數量訓練數值
    /// </summary>
    private int lvMagzine = 0;

    public int LvFireRate { get { return lvFireRate; } }
    public int LvDamage { get { return lvDamage; } }
    public int LvReloading { get { return lvReloading; } }
    public int LvMagzine { get { return lvMagzine; } }

    /// <summary>
    /// 槍支名稱的文字物件
    /// </summary>
    public UILabel labelGunName;
    /// <summary>
    /// 訓練強度文字物件
    /// </summary>
    public UILabel labelFireRate;
    public UILabel labelDamage;
    public UILabel labelReloading;
    public UILabel labelMagzine;
    /// <summary>
    /// 升級所需金額文字物件
    /// </summary>
    public UILabel labelBuyPrice;
    /// <summary>
    /// 提升量文字物件
    /// </summary>
    public UILabel labelUpgradeFireRate;
    public UILabel labelUpgradeDamage;
    public UILabel labelUpgradeReloading;
    public UILabel labelUpgradeMagzine;

    /// <summary>
    /// 開火射速訓練數值
    /// </summary>
    private float fireRate;
    /// <summary>
    /// 子彈攻擊力訓練數值
    /// </summary>
    private float damage;
    /// <summary>
    /// 開槍停止時間訓練數值
    /// </summary>
    private float reloading;
    /// <summary>
    /// 彈匣存儲子彈數量訓練數值
    /// </summary>
    private int magzine;

    /// <summary>
    /// 判斷是否有購買此槍
    /// </summary>
    private bool bought;
    /// <summary>
    /// 判斷是否目前裝備此槍
    /// </summary>
    private bool equiped;

    public float FireRate { get { return fireRate; } }
    public float Damage { get { return damage; } }
    public float Reloading { get { return reloading; } }
    public int Magzine { get { return magzine; } }
    public bool Bought { get { return bought; } }
    public bool Equiped { get { return equiped; } }

    private void Awake()
    {
        // labelGunName and the four stat labels must be assigned, because the Set methods write to
        // them without a check.
        labelGunName.text = gunName;
        LoadParamaters(); // 讀取數據

        SetFireRate();
        SetDamage();
        SetReloading();
        SetMagzine();

        if (DataManager.debugging) // 如果啟用Debug模式
        {
            // Debug mode discards this gun's saved levels and its bought and equipped flags.
            Reset();
        }
    }

    private void Update()
    {
        // The text is rebuilt every frame, so it follows the current result of
        // LanguageManager.GetText.
        labelBuyPrice.text = LanguageManager.GetText("BtnBuy") + "   " + price;
    }

    /// <summary>
    /// 讀取數據
    /// </summary>
    private void LoadParamaters()
    {
        // 讀取訓練強度
        lvFireRate = PlayerPrefs.GetInt(gunName + "_LvFireRate", 0);
        lvDamage = PlayerPrefs.GetInt(gunName + "_LvDamage", 0);
        lvReloading = PlayerPrefs.GetInt(gunName + "_LvReloading", 0);
        lvMagzine = PlayerPrefs.GetInt(gunName + "_LvMagzine", 0);
        // 判斷是否多購買槍機與是否右使用槍機
        bought = (PlayerPrefs.GetInt(gunName + "Bought", 0) == 1) ? true : false;
        equiped = (PlayerPrefs.GetInt(gunName + "Equiped", 0) == 1) ? true : false;
    }

    /// <summary>
    /// 重設槍類上的數據
    /// </summary>
    private void Reset()
    {
        // Levels go to zero before the Set calls, so the stats and labels return to the start of
        // each range.
        lvFireRate = lvDamage = lvMagzine = lvReloading = 0;
        PlayerPrefs.SetInt(gunName + "_LvFireRate", 0);
        PlayerPrefs.SetInt(gunName + "_LvDamage", 0);
        PlayerPrefs.SetInt(gunName + "_LvReloading", 0);
        PlayerPrefs.SetInt(gunName + "_LvMagzine", 0);
        PlayerPrefs.SetInt(gunName + "Bought", 0);
        PlayerPrefs.SetInt(gunName + "Equiped", 0);
        bought = false;
        equiped = false;
        SetFireRate();
        SetDamage();
        SetReloading();
        SetMagzine();
    }

    public void SetFireRate()
    {
        // The step is sized so the top level, totalLevel - 1, lands on the range end. For example,
        // range (2, 10) with 5 levels steps by 2, and level 3 gives 8. totalLevel must be at least
        // 2 for the step to be finite.
        float _upgrade = (fireRateRange.y - fireRateRange.x) / (totalLevel - 1);
        fireRate = fireRateRange.x + lvFireRate * _upgrade;
        PlayerPrefs.SetFloat(gunName + "FireRate", fireRate);
        labelFireRate.text = fireRate.ToString("0.0");

        // Optional label showing the gain per level and the upgrade cost, price / 20 in integer
        // division; for example, price 1000 costs 50.
        if (labelUpgradeFireRate) // 如果有指定對象
            labelUpgradeFireRate.text = "+" + _upgrade.ToString("0.0") + "   " + price / 20;
    }
    public void SetDamage()
    {
        float _upgrade = (damageRange.y - damageRange.x) / (totalLevel - 1);
        damage = damageRange.x + lvDamage * _upgrade;
        PlayerPrefs.SetFloat(gunName + "Damage", damage);
        labelDamage.text = damage.ToString("0.0");

        if (labelUpgradeDamage) // 如果有指定對象
            labelUpgradeDamage.text = "+" + _upgrade.ToString("0.0") + "   " + price / 20;
    }
    public void SetReloading()
    {
        // Reload time shrinks as the level rises, so range x is the slowest time and y the
        // fastest. For example, (2, 1) with 5 levels steps by 0.25, and level 4 gives 1.
        float _upgrade = (reloadingRange.x - reloadingRange.y) / (totalLevel - 1);
        reloading = reloadingRange.x - lvReloading * _upgrade;
        PlayerPrefs.SetFloat(gunName + "Reloading", reloading);
        labelReloading.text = reloading.ToString("0.0");

        if (labelUpgradeReloading) // 如果有指定對象
            labelUpgradeReloading.text = "-" + _upgrade.ToString("0.0") + "   " + price / 20;
    }
    public void SetMagzine()
    {
        float _upgrade = (magzineRange.y - magzineRange.x) / (totalLevel - 1);
        // The cast truncates. Range (30, 40) with 4 levels steps by about 3.33, so level 1 gives
        // 33.
        magzine = (int)(magzineRange.x + lvMagzine * _upgrade);
        PlayerPrefs.SetFloat(gunName + "Magzine", magzine);
        labelMagzine.text = magzine.ToString("0");

        if (labelUpgradeMagzine) // 如果有指定對象
            labelUpgradeMagzine.text = "+" + _upgrade.ToString("0") + "   " + price / 20;
    }

    /// <summary>
    /// 升級射速訓練
    /// </summary>
    /// <param name="reachMaxLevel">是否已達最高等級</param>
    public void UpgradeFireRate(out bool reachMaxLevel)
    {
        reachMaxLevel = false;

        // Coins must exceed the cost, not just equal it, unlike Buy, which accepts coins equal to
        // price.
        if (DataManager.coins > price / 20)
        {
            // Increments and then clamps, so the level never passes totalLevel - 1, the level
            // whose stat equals the range end.
            lvFireRate = Mathf.Clamp(lvFireRate += 1, 0, totalLevel - 1);
            PlayerPrefs.SetInt(gunName + "_LvFireRate", lvFireRate);
            DataManager.ReduceCoin(price / 20);

            // Set when this call leaves the level at the top.
            if (lvFireRate >= totalLevel - 1)
                reachMaxLevel = true;
            SetFireRate();
        }
        else // 否則進入金錢不足的提示畫面
        {
            Display.ShowPanelNotEnoughCoins();
        }
    }
    /// <summary>
    /// 升級傷害訓練
    /// </summary>
    /// <param name="reachMaxLevel">是否已達最高等級</param>
    public void UpgradeDamage(out bool reachMaxLevel)
    {
        // Works like UpgradeFireRate, with the same price / 20 cost and strict coin check, then
        // recomputes damage through SetDamage.
        reachMaxLevel = false;

        if (DataManager.coins > price / 20)
        {
            lvDamage = Mathf.Clamp(lvDamage += 1, 0, totalLevel - 1);
            PlayerPrefs.SetInt(gunName + "_LvDamage", lvDamage);
            DataManager.ReduceCoin(price / 20);

            if (lvDamage >= totalLevel - 1)
                reachMaxLevel = true;
            SetDamage();
        }
        else // 否則進入金錢不足的提示畫面
        {
            Display.ShowPanelNotEnoughCoins();
        }
    }
    /// <summary>
    /// 升級換彈時間訓練
    /// </summary>
    /// <param name="reachMaxLevel">是否已達最高等級</param>
    public void UpgradeReloading(out bool reachMaxLevel)
    {
        // Works like UpgradeFireRate; a higher lvReloading lowers the reload time through
        // SetReloading.
        reachMaxLevel = false;

        if (DataManager.coins > price / 20)
        {
            lvReloading = Mathf.Clamp(lvReloading += 1, 0, totalLevel - 1);
            PlayerPrefs.SetInt(gunName + "_LvReloading", lvReloading);
            DataManager.ReduceCoin(price / 20);

            if (lvReloading >= totalLevel - 1)
                reachMaxLevel = true;
            SetReloading();
        }
        else // 否則進入金錢不足的提示畫面
        {
            Display.ShowPanelNotEnoughCoins();
        }
    }
    /// <summary>
    /// 增加彈匣最大子彈數量訓練
    /// </summary>
    /// <param name="reachMaxLevel">是否已達最高等級</param>
    public void UpgradeMagzine(out bool reachMaxLevel)
    {
        // Works like UpgradeFireRate; SetMagzine recomputes the capacity, truncated to a whole
        // number.
        reachMaxLevel = false;

        if (DataManager.coins > price / 20)
        {
            lvMagzine = Mathf.Clamp(lvMagzine += 1, 0, totalLevel - 1);
            PlayerPrefs.SetInt(gunName + "_LvMagzine", lvMagzine);
            DataManager.ReduceCoin(price / 20);

            if (lvMagzine >= totalLevel - 1)
                reachMaxLevel = true;
            SetMagzine();
        }
        else // 否則進入金錢不足的提示畫面
        {
            Display.ShowPanelNotEnoughCoins();
        }
    }

    /// <summary>
    /// 購買此槍機
    /// </summary>
    public void Buy(out bool successful)
    {
        // Buying needs coins of at least the full price; the purchase flag is saved before the
        // coins are taken.
        if (DataManager.coins >= price)
        {
            bought = true;
            PlayerPrefs.SetInt(gunName + "Bought", 1);
            DataManager.ReduceCoin(price);

            successful = true;
        }
        else // 否則進入金錢不足的提示畫面
        {
            Display.ShowPanelNotEnoughCoins();
            successful = false;
        }
    }
    /// <summary>
    /// 裝備此槍機
    /// </summary>
    public void Equip()
    {
        // Sets only this gun's flag; Equip leaves other guns' equipped flags as they are.
        equiped = true;
        PlayerPrefs.SetInt(gunName + "Equiped", 1);
        print("Equip: " + gunName);
    }
    /// <summary>
    /// 不裝備此槍機
    /// </summary>
    public void UnEquip()
    {
        // Writes PlayerPrefs only when the gun was equipped, so repeated calls change nothing.
        if (equiped)
        {
            equiped = false;
            PlayerPrefs.SetInt(gunName + "Equiped", 0);
            print("Unequip: " + gunName);
        }
    }
}
