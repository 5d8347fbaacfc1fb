/*
 * Four numbered states, from Walking at zero to Over three.
 */
using UnityEngine;



public enum ZombieState
{
    Walking = 0,

    Hitten=1,

    Attack = 2,

    Over = 3,

}
