/*
 * Keeps a static count of live zombies and raises WhenZombieIsZero when a decrement brings it to
 * exactly zero and a handler is subscribed. Reset recounts the objects tagged Zombie.
 */
using UnityEngine;

public class ZombieManager : MonoBehaviour
{
    /// <summary>
    /// 殭屍數量為0時
    /// </summary>
    public delegate void ZombieZero();
    public static event ZombieZero WhenZombieIsZero;

    private static int zombieCount = 0;
    /// <summary>
    /// 當前殭屍數量
    /// </summary>
    public static int ZombieCount { get { return zombieCount; } }
    /// <summary>
    /// 這波殭屍的數量上限
    /// </summary>
    public static int maxZombieCount = 15;

    public static void AddZombieCount() { zombieCount++; }
    public static void ReduceZombieCount()
    {
        zombieCount--;
        if (zombieCount == 0 && WhenZombieIsZero != null)
            WhenZombieIsZero();
    }
    public static void Reset() { zombieCount = GameObject.FindGameObjectsWithTag("Zombie").Length; }
}
