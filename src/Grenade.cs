/*
 * Pooled grenade that explodes after a delay. OnSpawned plays the throw sound and schedules Bomb
 * after waitingTime seconds, and OnDespawned cancels that timer so a recycled grenade does not
 * explode on an old schedule. Bomb creates the fire effect, damages zombies within radius, then
 * returns the grenade to the "Pool" pool.
 */
using UnityEngine;

/// <summary>
/// 手榴彈腳本
/// </summary>
public class Grenade : MonoBehaviour
{
    /// <summary>
    /// 爆炸範圍
    /// </summary>
    public float radius = 10.0F;
    /// <summary>
    /// 爆炸威力
    /// </summary>
    public float power = 10000.0F;
    public GameObject fireExplosion;

    private Transform myTrans;

    // 生成後
    private void OnSpawned()
    {
        AudioController.Play("Grenade_Throw");
        Invoke("Bomb", waitingTime);
    }

    // 解除生成時
    private void OnDespawned()
    {
        CancelInvoke();
    }

    private void Bomb()
    {
        AudioController.Play("Grenade_Explosion");

        Vector3 explosionPos = myTrans.position; // 爆炸位置

        // 產生爆炸效果
        Instantiate(fireExplosion, explosionPos, Quaternion.identity);

        // 找出爆心周圍
        Collider[] cols = Physics.OverlapSphere(explosionPos, radius);
        // 逐一造成傷害
        foreach (Collider hit in cols)
        {
            Zombie zombie = hit.GetComponent<Zombie>();
            // A collider counts only if it has both a Rigidbody and a Zombie component; each one
            // takes a flat 100 damage and stops using gravity.
            if (hit.rigidbody && zombie)
            {
                zombie.ReduceHealth(100f);
                hit.rigidbody.useGravity = false;
            }
        }

        PoolManager.Pools["Pool"].Despawn(myTrans);
    }

    // Use this for initialization
    void Start()
    {
        myTrans = transform;
    }

    public float waitingTime; // 生成到爆炸的時間
}
