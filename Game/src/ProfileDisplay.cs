/*
 * One profile entry: a label plus OnClick and OnDelete events that pass the label's text, and do
 * nothing when no handler is subscribed.
 */
using UnityEngine;

public class ProfileDisplay : MonoBehaviour
{
    public UILabel label;

    void Start()
    {
    }

    public delegate void OnClickDelegate( string str );
    public event OnClickDelegate OnClick;
    public event OnClickDelegate OnDelete;

    public void SetLabel( string str )
    {
        label.text = str;
    }

    public void OnCharacterClick()
    {
        if( OnClick != null ) {
            OnClick( label.text );
        }
    }

    public void OnDeleteClick()
    {
        if( OnDelete != null ) {
            OnDelete( label.text );
        }
    }
}
