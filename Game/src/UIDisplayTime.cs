using System;
using UnityEngine;

public class UIDisplayTime : MonoBehaviour {

    public UILabel label;
    public System.DateTime finalTime;

    private TimeSpan labelTime;

    /// <summary>
    /// Label visibility follows this component's enabled state.
    /// </summary>
    void OnEnable() {
        label.enabled = true;
    }

    void OnDisable() {
        label.enabled = false;
    }

    void Update() {
        this.labelTime = finalTime - System.DateTime.Now;

        // Adds one second so truncated seconds round up. For example, 2.4 s left shows 00:03, and
        // 00:00 appears only once the moment has passed.
        TimeSpan time = this.labelTime + new TimeSpan(0, 0, 1);

        label.text = string.Empty;

        // Total Hours instead of time.Hours because it has to be able to count up past 24 hours
        int hours = (int)time.TotalHours;
        // Makes sure it does not show 0 hours if there are no hours left
        if (hours >= 1)
            label.text = label.text + (hours < 10 ? "0" : string.Empty) + hours.ToString() + ':';

        int min = time.Minutes; // Truncate off the hours
        label.text = label.text + (min < 10 ? "0" : string.Empty) + min.ToString() + ':';

        int sec = time.Seconds; // Truncate off the minutes and hours
        label.text = label.text + (sec < 10 ? "0" : string.Empty) + sec.ToString();
    }
}
