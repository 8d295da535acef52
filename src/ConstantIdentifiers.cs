/*
 * Holds the PlayerPrefs key strings for graphics quality, vehicle, environment and partner
 * selection, so code that reads and code that writes use identical keys.
 */
using UnityEngine;
public class ConstantIdentifiers : MonoBehaviour
{
    public static readonly string Graphics_Quality_Pref = "GRAPHICS_QUALITY";
    public static readonly string Auto_Graphics_Quality_Pref = "AUTO_GQ";
    public static readonly string Selected_Vehicle = "SELECTED_VEHICLE";
    public static readonly string Selected_Enviroment = "SELECTED_ENVIROMENT";
    public static readonly string Selected_Partner = "SELECTED_PARTNER";
}
