/*
 * Keeps five assigned button-prompt objects in step with this component, showing them when it is
 * enabled and hiding them when it is disabled. An unassigned or destroyed field is skipped, since
 * Unity treats destroyed objects as null.
 */
using UnityEngine;
using UnityEngine.UI;

public class HUDQuickAccess : MonoBehaviour
{
    public GameObject imageA;
    public GameObject imageB;
    public GameObject imageX;
    public GameObject imageY;
    public GameObject imageSelect;

    /// <summary>
    /// Unity calls this each time the component or its GameObject becomes active.
    /// </summary>
    void OnEnable()
    {
        if (imageA != null)
        {
            imageA.SetActive(true);
        }
        if (imageB != null)
        {
            imageB.SetActive(true);
        }
        if (imageX != null)
        {
            imageX.SetActive(true);
        }
        if (imageY != null)
        {
            imageY.SetActive(true);
        }
        if (imageSelect != null)
        {
            imageSelect.SetActive(true);
        }
    }

    /// <summary>
    /// Also runs before destruction, so the prompts are hidden then too.
    /// </summary>
    void OnDisable()
    {
        if (imageA != null)
        {
            imageA.SetActive(false);
        }
        if (imageB != null)
        {
            imageB.SetActive(false);
        }
        if (imageX != null)
        {
            imageX.SetActive(false);
        }
        if (imageY != null)
        {
            imageY.SetActive(false);
        }
        if (imageSelect != null)
        {
            imageSelect.SetActive(false);
        }
    }
}
