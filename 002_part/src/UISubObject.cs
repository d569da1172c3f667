/*
 * Serializable record pairing a GameObject with a name and integer ID, editable in Unity's
 * Inspector.
 */
using UnityEngine;
[System.Serializable]
public class UISubObject
{
	public string objectName;
	public int ID;
	public GameObject _object;
}
