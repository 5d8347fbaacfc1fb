/*
 * A gun variant whose shot hits everything along the aim, not just the first collider. It sweeps a
 * sphere of radius 0.3 from the screen centre with SphereCastAll and applies the same tag handling
 * to each hit, so one shot can damage several zombies. Damage and effects come from the base
 * class's public getters.
 */
using UnityEngine;

public class GunShotgun : Gun
{
    public override void ShootSomething()
    {
        Vector3 point = new Vector3(Screen.width / 2f, Screen.height / 2f, 100);
        Ray ray = Camera.main.ScreenPointToRay(point);
        RaycastHit[] hits = Physics.SphereCastAll(ray, 0.3f, float.PositiveInfinity, layerMask.value);

        foreach (RaycastHit _hit in hits)
        {
            if (_hit.collider.CompareTag("Zombie"))
            {
                _hit.collider.GetComponent<Zombie>().ReduceHealth(Damage);
                DataManager.AddHitBullet(1);
                PoolManager.Pools["Pool"].Spawn(BloodSplatter, _hit.point, Quaternion.identity);
            }
            if (_hit.collider.CompareTag("Props"))
            {
                _hit.collider.GetComponent<PropsBase>().Work();
                PoolManager.Pools["Pool"].Despawn(_hit.collider.transform);
            }
            if (_hit.collider.CompareTag("Ground"))
            {
                PoolManager.Pools["Pool"].Spawn(DustSplatter, _hit.point, Quaternion.identity);
            }
        }
    }
}
