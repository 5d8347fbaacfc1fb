/*
 * Makes this object follow its target's position after each frame's updates, optionally pinned to
 * height zero, and resets its rotation to zero every frame.
 */
using UnityEngine;

public class ConstrainSimple : MonoBehaviour {
    public Transform target;
    
    Transform _myTrans;
    Vector3 _targetLastPosition;
    
    public bool lockY = true;

    // Use this for initialization
    void Start () {
        _myTrans = transform;
        if(target)
        {
            _targetLastPosition = target.position;
        }
    }
    
    // Update is called once per frame
    void LateUpdate () {
        ProcessConstrain();
    }
    
    void ProcessConstrain()
    {
        // Moves only when the target has shifted since the last copy. With no target, the position
        // stays put but the rotation still resets.
        if(target && (target.position - _targetLastPosition != Vector3.zero))
        {     
            if(lockY)
            {
                // With lockY, a target at (3,5,2) places this object at (3,0,2).
                _myTrans.position = new Vector3(target.position.x, 0, target.position.z);               
            }else{
                _myTrans.position = new Vector3(target.position.x, target.position.y, target.position.z);
            }
            
            _targetLastPosition = target.position;
        }
        
        _myTrans.eulerAngles = Vector3.zero;
    }
}
