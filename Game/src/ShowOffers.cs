/*
 * Turns its own game object off whenever enabled; ShowOfferWall is empty.
 */
using UnityEngine;

public class ShowOffers : MonoBehaviour 
{
	void OnEnable()
	{
		gameObject.SetActive(false);
	}

	void ShowOfferWall()
	{
	}
}
