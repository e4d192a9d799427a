/*
 * An immediate-mode GUI dropdown: a label that, when pressed, shows a one-column selection grid
 * over the same rect and returns true on the mouse-up that closes it. Callers keep showList and
 * listEntry between OnGUI calls and pass them by ref.
 */
using UnityEngine;
using UnityEngine.Purchasing.MiniJSON;
using UnityEngine.UI;

public class Popup
{

    /// <summary>
    /// Seeding GetControlID with a fixed hash keeps the control id stable from frame to frame as
    /// long as the call order stays the same.
    /// </summary>
    private static int popupListHash = "PopupList".GetHashCode();

    public static bool List (Rect position, ref bool showList, ref int listEntry, GUIContent buttonContent, GUIContent[] listContent, GUIStyle listStyle)
    {
        return List (position, ref showList, ref listEntry, buttonContent, listContent, "button", "box", listStyle);
    }

    // Variant with buttonStyle, boxStyle params
    public static bool List (Rect position, ref bool showList, ref int listEntry, GUIContent buttonContent, GUIContent[] listContent, GUIStyle buttonStyle, GUIStyle boxStyle, GUIStyle listStyle)
    {
        int controlID = GUIUtility.GetControlID(popupListHash, FocusType.Passive);
        bool done = false;


        switch (Event.current.GetTypeForControl(controlID))
        {
        case EventType.MouseDown:
            if (position.Contains(Event.current.mousePosition))
            {
                GUIUtility.hotControl = controlID;
                showList = true;
            }
            break;

        case EventType.MouseUp:
            if (showList)
            {
                done = true;
            }
            break;
        }
        GUI.Label(position, buttonContent, buttonStyle);

        if (showList)
        {
            // The height is the first entry's height times the count, so listContent must be
            // non-empty with equal-height entries; the list opens from the button's top edge.
            Rect listRect = new Rect(position.x, position.y,
                                     position.width, listStyle.CalcHeight(listContent[0], 1.0F) * listContent.Length);
            GUI.Box(listRect, "", boxStyle);
            listEntry = GUI.SelectionGrid(listRect, listEntry, listContent, 1, listStyle);
        }

        if (done)
        {
            showList = false;
        }

        return done;
    }

}
