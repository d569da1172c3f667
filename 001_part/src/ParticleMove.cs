/*
 * Moves the object a fixed step along its own local back direction every frame.
 */
using System;
using UnityEngine;

[Serializable]
public partial class ParticleMove : MonoBehaviour {
    public float speed;

    public ParticleMove() {
        // The step is per frame, so at 60 frames per second 0.1 gives 6 units a second.
        speed = 0.1f;
    }

    public virtual void Update() {
        transform.Translate(Vector3.back * speed);
    }

    public virtual void Main() {
    }
}
