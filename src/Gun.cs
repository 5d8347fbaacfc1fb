/*
 * Drives a hitscan gun: it casts a ray from the screen centre, tracks magazine and carried ammo,
 * and reloads over time. Start loads effects and calls Reset, which copies its stats from
 * GunManager.myGunData. Update calls Fire at each interval while continusFire is set and the game
 * is playing. Fire shoots through ShootSomething, spends a round through BulletReduce, and
 * triggers Reload when the magazine is empty. Reload tweens bulletInMagzine up to its target and
 * clears isReloading when the tween finishes.
 */
using UnityEngine;

public class Gun : MonoBehaviour
{
    /// <summary>
    /// 子彈發射的實體子彈
    /// </summary>
    public Transform bullet;
    /// <summary>
    /// 子彈生成點
    /// </summary>
    public Transform spawnPoint;
    /// <summary>
    /// 子彈射到殭屍的特效
    /// </summary>
    private Transform bloodSplatter;
    private Transform dustSplatter;

    /// <summary>
    /// 槍枝判斷擊中圖層
    /// </summary>
    public LayerMask layerMask;

    /// <summary>
    /// 是否為連續開槍模式
    /// </summary>
    public bool continusFire;
    /// <summary>
    /// 彈匣換彈速度
    /// </summary>
    private float reloading = 2.0f;
    /// <summary>
    /// 是否為換彈中
    /// </summary>
    public bool isReloading;
    /// <summary>
    /// 子彈攜帶數量
    /// </summary>
    private int totalBulletCount;
    /// <summary>
    /// 彈匣子彈數量
    /// </summary>
    private int bulletInMagzine;
    /// <summary>
    /// Magazine capacity. Reset overwrites it from the gun data, and each PowerUp raises it by one.
    /// </summary>
    private int magzine = 30;
    /// <summary>
    /// 發射子彈間隔
    /// </summary>
    private float interval;
    /// <summary>
    /// 子彈傷害
    /// </summary>
    private float damage = 1;

    /// <summary>
    /// 時間計數器
    /// </summary>
    private float timeCount;

    /// <summary>
    /// 槍口火光
    /// </summary>
    private ParticleSystem[] gunfires;
    /// <summary>
    /// 槍口火光光源
    /// </summary>
    private Light gunLight;

    private int maxBulletCount = 999;
    public int MaxBulletCount { get { return maxBulletCount; } set { maxBulletCount = value; } }
    public int TotalBulletCount { get { return totalBulletCount; } set { totalBulletCount = value; } }
    public int BulletInMagzine { get { return bulletInMagzine; } set { bulletInMagzine = value; } }
    public int Magzine { get { return magzine; } set { magzine = value; } }
    public float Damage { get { return damage; } }
    public Transform BloodSplatter { get { return bloodSplatter; } }
    public Transform DustSplatter { get { return dustSplatter; } }

    /// <summary>
    /// This field is static, so it holds the game object of whichever Gun ran Start last. Reload's
    /// tween targets it, and the tween's update and complete messages go to that object.
    /// </summary>
    private static GameObject myObject;

    void Start()
    {
        gunfires = GetComponentsInChildren<ParticleSystem>();
        gunLight = GetComponentInChildren<Light>();
        bloodSplatter = (Resources.Load("Prefabs/Particles/BloodEffects/BloodSplatEffectSmaller") as GameObject).transform;
        dustSplatter = (Resources.Load("Prefabs/Particles/BulletHitEffects/particle_concrete") as GameObject).transform;
        InvokeRepeating("SetCrossHair", 0, 0.03f);
        myObject = gameObject;
        Reset();
    }

    /// <summary>
    /// 重設槍機子彈數據
    /// </summary>
    public void Reset()
    {
        continusFire = false;
        isReloading = false;
        // Shots per second become seconds per shot; for example, FireRate 5 gives an interval of
        // 0.2 s.
        interval = 1f / GunManager.myGunData.FireRate;
        damage = GunManager.myGunData.Damage;
        reloading = GunManager.myGunData.Reloading;
        magzine = GunManager.myGunData.Magzine;
        maxBulletCount = 999;
        // The carried stock starts full at 999 and includes the rounds already in the magazine,
        // since BulletReduce takes one from both.
        totalBulletCount = maxBulletCount;
        bulletInMagzine = magzine;
    }

    void Update()
    {
        if (continusFire && GameManager.currentState == GameState.Playing) // 是連續射擊模式
        {
            timeCount += Time.deltaTime;
            if (timeCount >= interval)
            {
                Fire();
                timeCount = 0; // 歸零計數器
            }
        }
        else // 非連續射擊模式
        {
            // Keeping the counter full makes the first frame of continuous fire shoot at once
            // instead of waiting one interval.
            timeCount = interval; // 將計數器加滿
        }
    }

    /// <summary>
    /// 開火特效，開啟
    /// </summary>
    private void StartGunFire()
    {
        foreach (var each in gunfires)
        {
            if (each.playOnAwake == false)
                each.playOnAwake = true;
            each.Play();
        }
        if (gunLight)
            gunLight.enabled = true;
    }

    /// <summary>
    /// 開火特效，停止
    /// </summary>
    private void StopGunFire()
    {
        foreach (var each in gunfires)
        {
            each.Stop();
        }
        if (gunLight)
            gunLight.enabled = false;
    }

    /// <summary>
    /// 開始射擊
    /// </summary>
    public void Fire()
    {
        if (totalBulletCount > 0 && !isReloading) // 尚有子彈，不為換彈中
        {
            if (bulletInMagzine > 0) // 彈匣內有子彈
            {
                ShootSomething(); // 射線偵測
                BulletReduce(); // 子彈減少
                Player.EnterState(PlayerState.Fire);
                StartGunFire();
                AudioController.Play(GunManager.myGunData.gunName);
                print(GunManager.myGunData.gunName + " Fire");
            }
            // Reload ignores a repeated call while isReloading is set, so this does nothing if
            // BulletReduce already started the reload.
            if (bulletInMagzine == 0) // 彈匣已空
            {
                Reload(); // 換彈
            }
        }
        else // 沒有子彈，或為換彈中
        {
            AudioController.Play("Gun_Empty");
        }

        // This runs after shooting, so the hint also appears on the shot that spends the last
        // carried round, not only on empty attempts.
        if (totalBulletCount == 0)
        {
            Display.ShowAddBulletHint();
        }
    }

    /// <summary>
    /// 換彈，讓子彈在Reloading時間內
    /// 補充至Magzine的數量
    /// </summary>
    public void Reload()
    {
        if (bulletInMagzine < magzine && !isReloading && totalBulletCount > 0) // 彈匣未滿、並且不處於換彈狀態、並且攜帶子彈數大於0
        {
            Player.EnterState(PlayerState.Reload);
            isReloading = true; // 換彈中
            print("Start Reloading...");

            // The target is the smaller of the carried stock and the capacity. With capacity 30, a
            // stock of 45 fills to 30 and a stock of 12 fills only to 12.
            int _to = (totalBulletCount > magzine) ? magzine : totalBulletCount; // 換彈後，預計要補充到的彈數
            // Counts from the current magazine to the target over reloading seconds, writing each
            // step through TweenBulletInMagzine and calling SetReloadEnd at the end; Fire is
            // blocked until then.
            iTween.ValueTo(myObject, iTween.Hash("from", bulletInMagzine, "to", _to,
                "onupdate", "TweenBulletInMagzine", "time", reloading, "delay", 0,
                "oncomplete", "SetReloadEnd"));
            AudioController.Play("Gun_Reload");
        }
    }

    private void SetReloadEnd()
    {
        print("Reloading Over...");
        isReloading = false;
    }
    private void TweenBulletInMagzine(int v)
    {
        bulletInMagzine = v;
    }

    /// <summary>
    /// 子彈發射發出射線偵測
    /// </summary>
    public virtual void ShootSomething()
    {
        Vector3 point = new Vector3(Screen.width / 2f, Screen.height / 2f, 100);
        Ray ray = Camera.main.ScreenPointToRay(point);
        RaycastHit _hit;
        //射線發出，並檢查是否擊中目標
        if (Physics.Raycast(ray, out _hit, float.PositiveInfinity, layerMask.value))
        {
            // The tags are checked one by one. A zombie takes damage and spawns pooled blood. A
            // prop runs Work and is despawned. The ground spawns pooled dust.
            if (_hit.collider.CompareTag("Zombie"))
            {
                _hit.collider.GetComponent<Zombie>().ReduceHealth(damage);
                DataManager.AddHitBullet(1);
                PoolManager.Pools["Pool"].Spawn(bloodSplatter, _hit.point, Quaternion.identity);
            }
            if (_hit.collider.CompareTag("Props"))
            {
                _hit.collider.GetComponent<PropsBase>().Work();
                PoolManager.Pools["Pool"].Despawn(_hit.collider.transform);
            }
            if (_hit.collider.CompareTag("Ground"))
            {
                PoolManager.Pools["Pool"].Spawn(dustSplatter, _hit.point, Quaternion.identity);
            }
        }
    }

    /// <summary>
    /// 射線偵測是否有碰到目標，並改變畫面中的準心顏色
    /// </summary>
    private void SetCrossHair()
    {
        Vector3 point = new Vector3(Screen.width / 2f, Screen.height / 2f, 100);
        Ray ray = Camera.main.ScreenPointToRay(point);
        RaycastHit _hit;
        //射線發出，並檢查是否擊中目標
        if (Physics.Raycast(ray, out _hit, float.PositiveInfinity, layerMask.value))
        {
            // Red means a zombie or a prop is under the crosshair. The isRed checks call SetRed or
            // SetGreen only when the colour changes.
            if (_hit.collider.CompareTag("Zombie") || _hit.collider.CompareTag("Props"))
            {
                if (!CrosshairControl.isRed)
                    CrosshairControl.SetRed();
            }
            else
            {
                if (CrosshairControl.isRed)
                    CrosshairControl.SetGreen();
            }
        }
        else
        {
            if (CrosshairControl.isRed)
                CrosshairControl.SetGreen();
        }
    }
    /// <summary>
    /// 子彈減少
    /// </summary>
    private void BulletReduce()
    {
        DataManager.AddShootBullet(1);
        // Decrements first and then clamps, so neither count goes below zero.
        totalBulletCount = Mathf.Clamp(totalBulletCount -= 1, 0, maxBulletCount);
        bulletInMagzine = Mathf.Clamp(bulletInMagzine -= 1, 0, magzine);
        if (bulletInMagzine <= 0)
        {
            Reload();
        }
    }
    public void BulletAdd(int count)
    {
        totalBulletCount += count;
        totalBulletCount = Mathf.Clamp(totalBulletCount, 0, maxBulletCount);
        // A reload starts when the stock was empty before the pickup; for example, 0 + 20 gives 20
        // - 20 = 0.
        if (totalBulletCount - count <= 0)
        {
            Reload();
        }
    }

    public void PowerUp()
    {
        Display.ShowPowerUp();

        int wave = EndlessWaveManager.currentWave;
        magzine += 1;//每等級的彈倉數量+1
        // Reload time is 2 minus 0.1 per wave, kept within 0.8 to 2 s. Interval is 0.2 minus 0.01
        // per wave, kept within 0.08 to 0.2 s. Wave 5 gives 1.5 s and 0.15 s, and wave 15 reaches
        // both floors. These values replace the gun-data values.
        reloading = Mathf.Clamp(2 - wave * 0.1f, 0.8f, 2);
        interval = Mathf.Clamp(0.2f - wave * 0.01f, 0.08f, 0.2f);
    }
}
