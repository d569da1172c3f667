/*
 * Removes its game object a set number of seconds after the component first starts running.
 */
using System;
using UnityEngine;

[Serializable]
public partial class destroyThisTimed : MonoBehaviour {
    public float destroyTime;

    public destroyThisTimed() {
        destroyTime = 5;
    }

    public virtual void Start() {
        // Destroy is scheduled once here with the current destroyTime, so later changes to it are
        // ignored.
        Destroy(gameObject, destroyTime);
    }

    public virtual void Update() {
    }

    public virtual void Main() {
    }
}
