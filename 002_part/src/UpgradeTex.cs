/*
 * Serializable pairing of a GameObject with an integer ID, editable in Unity's Inspector.
 */
using UnityEngine;

[System.Serializable]
public class UpgradeTex
{
	public GameObject _object;
	public int ID;
}
