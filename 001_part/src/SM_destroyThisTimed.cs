/*
 * Schedules its game object's destruction destroyTime seconds after the component starts, five
 * seconds by default.
 */
using System;
using UnityEngine;

[Serializable]
public partial class SM_destroyThisTimed : MonoBehaviour {
    public float destroyTime;

    public SM_destroyThisTimed() {
        destroyTime = 5;
    }

    public virtual void Start() {
        // The delay is read only here, so later changes to destroyTime have no effect.
        Destroy(gameObject, destroyTime);
    }

    public virtual void Update() {
    }

    public virtual void Main() {
    }
}
