/*
 * Records 1, 7 and 30 day retention goals on an A/B test variant. The first run stores the current
 * time under StartDateTime in PlayerPrefs. Later runs measure whole days since then and track each
 * milestone once, keeping the highest milestone reached for each experiment under "<experiment>
 * Retention Rate". Activate waits for the testing manager's OnInit while testing is disabled, and
 * the component destroys itself after one pass.
 */
using System;
using UnityEngine;

public class TrackRetention : MonoBehaviour
{
    public ABTestingVariant variant;

    public string experiment;

    void Start()
    {
        // If the manager is neither disabled nor enabled, neither branch runs and nothing is
        // tracked.
        if (ABTestingManager.StatusDisabled)
        {
            ABTestingManager.OnInit += Init;
        }
        else if (ABTestingManager.StatusEnabled)
        {
            Activate();
        }
    }

    void Init()
    {
        Activate();

        ABTestingManager.OnInit -= Init;
    }

    public void Activate()
    {
        //TIMES
        DateTime now = DateTime.Now;

        //player's start date time
        string startTime = PlayerPrefs.GetString("StartDateTime", string.Empty);

        //first time opening the game
        if (string.IsNullOrEmpty(startTime))
        {
            // Saved in the local default string format and read back later with DateTime.Parse.
            startTime = now.ToString();
            PlayerPrefs.SetString("StartDateTime", startTime);
            Debug.Log("Started playing: " + startTime);
        }
        //elapsed time between open and start
        else
        {
            TimeSpan userTime = now - DateTime.Parse(startTime);
            Debug.Log("Started playing: " + startTime);
            Debug.Log("Elapsed time: " + userTime);

            //RETENTION RATE
            string keyRetentionRate = experiment + " Retention Rate";
            // Holds 0, 1, 7 or 30, the last milestone already tracked for this experiment.
            int rate = PlayerPrefs.GetInt(keyRetentionRate, 0);

            if (variant == null)
            {
                variant = GetComponent<ABTestingVariant>();
            }

            if (variant != null)
            {
                if (!variant.DidInit)
                { variant.Activate(); }

                if (variant.DidInit)
                {
                    // Whole days only, so 6 days 23 hours counts as 6.
                    int days = userTime.Days;

                    Debug.Log("RETENTION: Days = " + days + " ; Rate = " + rate);

                    // The local rate advances after each step, so a player first returning after
                    // 40 days passes the 1, 7 and 30 day checks in one call, and each goal is
                    // tracked once, in order.
                    if (days >= 1 && rate == 0)
                    {
                        Debug.Log("1-Day Retention Rate");
                        PlayerPrefs.SetInt(keyRetentionRate, 1);
                        variant.TrackGoal("1-Day Retention Rate");
                        rate = 1;
                    }

                    if (days >= 7 && rate == 1)
                    {
                        Debug.Log("7-Day Retention Rate");
                        PlayerPrefs.SetInt(keyRetentionRate, 7);
                        variant.TrackGoal("7-Day Retention Rate");
                        rate = 7;
                    }

                    if (days >= 30 && rate == 7)
                    {
                        Debug.Log("30-Day Retention Rate");
                        PlayerPrefs.SetInt(keyRetentionRate, 30);
                        variant.TrackGoal("30-Day Retention Rate");
                    }
                }
            }
        }

        // Removes only this component, not its GameObject, and only in play mode.
        if (Application.isPlaying)
        {
            Destroy(this);
        }
    }
}
