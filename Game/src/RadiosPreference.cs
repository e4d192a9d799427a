/*
 * Binds a UIRadios group to a PlayerPrefs string under Key. After one second, Start loads the
 * value, routes the list's changes to OnListChange, reports the value to eventReceiver and selects
 * it. Each later change is saved and forwarded in the same way.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using Blocksters.MathLib;
using com.quavarex.i18n;

public class RadiosPreference : MonoBehaviour
{
    public UIRadios list;
    
    public GameObject eventReceiver;
    public string functionName;
    public string Key;
    public string DefaultValue;

    IEnumerator Start()
    {
        yield return new WaitForSeconds( 1.0f );
        
        var v = PlayerPrefs.GetString( Key, DefaultValue );
        list.eventReceiver = gameObject;
        list.functionName = "OnListChange";
        if( eventReceiver != null ) {
            eventReceiver.SendMessage( functionName, v,SendMessageOptions.DontRequireReceiver );
        }
        Set( v );
    }

    public void OnListChange( string v )
    {
        // PlayerPrefs.Save is not called here, so the value is written to disk when Unity next
        // saves prefs.
        PlayerPrefs.SetString( Key, v );
        if( eventReceiver != null ) {
            eventReceiver.SendMessage( functionName, v, SendMessageOptions.DontRequireReceiver );
        }
    }

    public void Set( string v )
    {
        list.selection = v;
    }

    public string Get()
    {
        return list.selection;
    }
}
