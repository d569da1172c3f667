/*
 * Removes this component's game object on the first frame any of the X, Z or C keys goes down.
 */
using System;
using UnityEngine;

[Serializable]
public class DestroyEffect : MonoBehaviour {
    public DestroyEffect() {
    }

    public virtual void Update() {
        if ((Input.GetKeyDown(KeyCode.X) || Input.GetKeyDown(KeyCode.Z)) || Input.GetKeyDown(KeyCode.C)) Destroy(gameObject);
    }

    public virtual void Main() {
    }
}
