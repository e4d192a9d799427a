/*
 * Show plays every tween in the array forward, and Hide plays them in reverse.
 */
using UnityEngine;

public class HUDController : MonoBehaviour {

    public TweenPosition[] tweens;

    public void Show() {
        foreach(TweenPosition tween in tweens) {
            tween.Play(false);
        }
    }

    public void Hide() {
        foreach(TweenPosition tween in tweens) {
            tween.Play(true);
        }
    }

}
