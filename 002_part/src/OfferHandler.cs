/*
 * Shows one offer popup at a time: ShowOfferPopup activates the popup at the given index and hides
 * every other one.
 */
using UnityEngine;

/// <summary>
/// The offer popups, 0 to 3.
/// </summary>
public class OfferHandler : MonoBehaviour
{
	private static OfferHandler _instance = null;

	public GameObject[] _OfferPopup;

	public static OfferHandler Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType(typeof(OfferHandler)) as OfferHandler;
			}
			return _instance;
		}
	}

	public void ShowOfferPopup(int offer)
	{
		Debug.Log("ShowOfferPopup::" + offer);
		for (int i = 0; i < _OfferPopup.Length; i++)
		{
			// An index outside the array, such as -1, hides them all.
			_OfferPopup[i].SetActive(i == offer);
		}
	}
}
