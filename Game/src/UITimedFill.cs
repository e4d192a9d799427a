/*
 * Drains a filled sprite over the span from startTime to finalTime, setting the fill each frame to
 * the share of that span still left, and signals completion once finalTime passes.
 */
using UnityEngine;
using System;

public class UITimedFill : MonoBehaviour 
{
    public UIFilledSprite indicator;
    public bool inverted = false;
    public DateTime startTime;
    public DateTime finalTime;
    private TimeSpan diffTime;
	private TimeSpan fillTime;
	public TimeSpan Remaining
	{
		get { return finalTime - DateTime.Now; }
	}
	public event Action OnComplete;
    void OnEnable()
    {
        
    }

    void OnDisable()
    {
        SetFillAmount(0);
    }

    void Update()
    {
        diffTime = finalTime - startTime;
        fillTime = Remaining;

        // Once finalTime has passed, OnComplete subscribers are called on every such frame; with
        // none, the component disables itself before touching the fill.
        if(fillTime.TotalMinutes < 0)
        {
            if(OnComplete != null)
            {
                Debug.Log("TIMED FILL: Calling OnComplete");
                OnComplete();
            }
            else
            {
                this.enabled = false;
                return;
            }
        }

        // Start 10:00, final 10:10, now 10:05: 300 / 600 gives 0.5.
        SetFillAmount((float)(fillTime.TotalSeconds / diffTime.TotalSeconds));
    }

    public void SetFillAmount(float amount)
    {
        // Inverted turns a remaining share of 0.2 into a fill of 0.8.
        indicator.fillAmount = inverted ? 1f - amount : amount;
    }
}
