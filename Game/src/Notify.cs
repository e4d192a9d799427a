/*
 * Queues on-screen notifications by time and plays them one at a time through NGUI tweens. Static
 * calls add DelayedMessages to a shared list sorted by DateTime, with a comparer that allows equal
 * times. The coroutine started in Start polls every 0.1 s. When the first message is due and
 * nothing is playing, it runs TriggerNotify on the instance stored in obj, waits 3 s and removes
 * that message. TimedMessage limits a repeated message to one send per 5 s.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Linq;

using Blocksters.MathLib;

public class Notify: MonoBehaviour
{
    public sealed class DelayedMessage
    {
        public string text;
        public Color  color;
        public float  duration;

        public DelayedMessage(string text, Color color, float duration)
        {
            this.text     = text;
            this.color    = color;
            this.duration = duration;
        }

        public string ToString()
        {
            return "text: " + text + "; duration: " + duration;
        }
    }

    /// <summary>
    /// CheckDelayedNotify always takes index 0 as the next message to show.
    /// </summary>
    public static SortedList<DateTime, DelayedMessage> message = new SortedList<System.DateTime, DelayedMessage>( new Helper.DuplicateKeyComparer<System.DateTime>() );

    public sealed class TimedMessage {
        static float attemptDuration = 5.0f;
        float nextAttempt;
        string text;
        Color color;
        float duration;

        public TimedMessage( string text, Color color, float duration = 2.0f ) {
            this.text = text;
            this.color = color;
            this.duration = duration;
        }

        public void Send() {
            // A send at Time.time 10 sets nextAttempt to 15. Calls before then are dropped, not
            // queued.
            if( Time.time > nextAttempt ) {
                nextAttempt = Time.time + attemptDuration;
                Notification( text, color, duration );
            }
        }
    }

    public UILabel          lable;
    public UIButtonTween    controller;
    public TweenColor       colorTween;
    public TweenPosition    positionTween;

    public static GameObject obj;
    
    public float            notifyDelay = 0.5f;
    public float            notifyUppearsDuration = 0.5f;

    bool                    playing = false;
    public static Vector3i location;

    public bool CanPlay { get { return !playing; } }

    public void Start()
    {
        obj = gameObject;
        StartCoroutine( CheckDelayedNotify() );
    }

    public static DelayedMessage DelayedNotification( System.DateTime date, string text, Color color, float duration = 2.0f )
    {
        DelayedMessage msg = new DelayedMessage( text, color, duration );
        // The text is compared only with the message at index 0, so the same text queued further
        // back can still be added again.
        if( message.Count == 0 ) {
            message.Add( date, msg );
        }
        else if( message.Count > 0 && message.Values[ 0 ].text != msg.text ) {
            message.Add( date, msg );
        }
        else {
            Debug.Log( "NOTIFY: Allready contain message with same value: " + msg.ToString() );
        }

        return msg;
    }

    public static bool RemoveDelayedNotification( System.DateTime date )
    {
        for( int i = 0; i < message.Count; i++ ) {
            // Removes only the first entry whose time matches exactly.
            if( message.Keys[ i ] == date ) {
                message.RemoveAt( i );
                return true;
            }
        }
        return false;
    }

    public static void RemoveDelayedNotification(DelayedMessage msg)
    {
        // DelayedMessage doesn't override Equals, so this matches by reference: pass the instance
        // returned when it was queued.
        int index = message.IndexOfValue( msg );
        if( index >= 0 && index < message.Count ) {
            message.RemoveAt( index );
        }
    }

    public static DelayedMessage Notification( string text, Color color, float duration = 2.0f )
    {
        // Queued for now, so it appears on a later poll, after any messages queued earlier.
        return DelayedNotification( System.DateTime.Now, text, color, duration );
    }

    public IEnumerator TriggerNotify( string text, Color color, float duration )
    {
        // A call made while a message is playing does nothing, and that text is not retried.
        if( playing == false ) {
            playing = true;

            colorTween.duration = notifyUppearsDuration;
            colorTween.to = color;
            positionTween.duration = notifyUppearsDuration;

            lable.text = text;
            positionTween.delay = 0;
            // When showing, the position moves at once and the colour follows after notifyDelay;
            // the delays are swapped below for hiding.
            colorTween.delay = notifyDelay;

            yield return new WaitForEndOfFrame();
            controller.OnClick();

            Debug.Log( "NOTIFY: " + text );
            yield return new WaitForSeconds( duration );

            positionTween.delay = notifyDelay;
            colorTween.delay = 0;

            yield return new WaitForEndOfFrame();
            controller.OnClick();
            yield return new WaitForSeconds( notifyDelay );
            playing = false;
        }
    }

    IEnumerator CheckDelayedNotify()
    {
        while( enabled ) {
            if( CanPlay && message.Count > 0 ) {
                DateTime key = message.Keys[ 0 ];
                // Only times strictly in the past are shown.
                if( key < System.DateTime.Now ) {
                    DelayedMessage msg = message.Values[0];
                    // Runs on the instance in obj, which is the Notify whose Start ran last, not
                    // necessarily this one.
                    Notify notify = obj.GetComponent<Notify>();
                    if( notify != null ) {
                        notify.StartCoroutine( notify.TriggerNotify( msg.text, msg.color, msg.duration ) );
                    }
                    // The message stays at index 0 during this wait. If its duration plus delays
                    // exceed 3 s, playing is still true afterwards, and the next message waits.
                    yield return new WaitForSeconds(3);
                    
                    message.RemoveAt(0);
                }
            }
            yield return new WaitForSeconds( 0.1f );
        }
    }
}
