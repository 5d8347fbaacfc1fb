/*
 * Base class for pooled pickups. Each despawns itself 10 s after spawning unless the pool despawns
 * it first, which cancels the timer. Subclasses override Work.
 */
using UnityEngine;

public class PropsBase : MonoBehaviour
{
    private Transform myTrans;

    void Start()
    {
        myTrans = transform;
    }

    private void OnSpawned()
    {
        Invoke("SelfDespawn", 10);
    }
    private void OnDespawned()
    {
        CancelInvoke();
    }

    public virtual void Work()
    {

    }

    private void SelfDespawn()
    {
        if (PoolManager.Pools["Pool"].IsSpawned(myTrans))
        {
            PoolManager.Pools["Pool"].Despawn(myTrans);
        }
    }
}
