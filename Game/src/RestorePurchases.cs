/*
 * OnClick logs and calls Restore, which only logs a message and returns.
 */
using UnityEngine;

public class RestorePurchases : MonoBehaviour
{
    public void Start()
    {

    }

    public void OnClick()
    {
        Debug.Log("Clicked");
        Restore();
    }

    public void Restore()
    {
        Debug.Log("Trying to restore transactions");
        return;
    }
}
