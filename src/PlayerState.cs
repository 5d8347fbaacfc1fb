/*
 * Three explicitly numbered states: Fire zero, Idle one, Reload two.
 */
using UnityEngine;



public enum PlayerState
{
    Fire = 0,

    Idle = 1,

    Reload = 2,


}
