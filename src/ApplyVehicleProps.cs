/*
 * Colours a vehicle and shows one passenger at startup, using saved preferences. Start reads three
 * float prefs, builds MyColor, tints the child meshes tagged VehicleBody, and then enables only
 * the selected partner object.
 */
using UnityEngine;

public class ApplyVehicleProps : MonoBehaviour
{
    public GameObject[] partnersInVehicle;
    /// <summary>
    /// Key prefix: with "Car1", the prefs read are "Car1R", "Car1G" and "Car1B".
    /// </summary>
    public string ColorPrefix;
    public Color MyColor;
    void Start()
    {
        // Missing keys read as 0, so a colour that was never saved comes out black.
        float rValue = PlayerPrefs.GetFloat(ColorPrefix + "R");
        float gValue = PlayerPrefs.GetFloat(ColorPrefix + "G");
        float bValue = PlayerPrefs.GetFloat(ColorPrefix + "B");

        Debug.Log("RGB Player Pref " + ColorPrefix + "R");

        MyColor = new Color(rValue, gValue, bValue);
        ApplyColor(MyColor);
        ActivateSelectedPartner();
    }

    void ApplyColor(Color _clr)
    {
        Debug.Log("Applying Color "+_clr);
        GameObject[] vehicleBodies = CustomUtilities.FindGameObjectsInChilderenWithTag(gameObject, "VehicleBody", false);
        foreach (GameObject g in vehicleBodies)
        {
            // The materials property returns per-renderer instances, so tinting here leaves the
            // shared material assets unchanged.
            Material[] matArray = g.GetComponent<MeshRenderer>().materials;
            foreach (Material m in matArray)
            {
                if (m.name.Contains("body"))
                {
                    m.color = _clr;
                }
                // Any name containing "oppositebody" also contains "body", so it first gets the
                // colour and is then overwritten with the inverse, e.g. (0.2, 0.6, 1) becomes
                // (0.8, 0.4, 0).
                if (m.name.Contains("oppositebody"))
                {
                    m.color = new Color(1 - _clr.r, 1 - _clr.g, 1 - _clr.b);
                }
            }
        }

        

    }

    void ActivateSelectedPartner()
    {
        // All partners are hidden first, so only the chosen one stays visible.
        foreach (GameObject g in partnersInVehicle)
        {
            g.SetActive(false);
        }
        if (PlayerPrefs.HasKey(ConstantIdentifiers.Selected_Partner))
        {
            int selectedPartner = PlayerPrefs.GetInt(ConstantIdentifiers.Selected_Partner);
            // The stored index is used directly as an array position and must be below
            // partnersInVehicle.Length.
            partnersInVehicle[selectedPartner].SetActive(true);

        }
        else
        {
            partnersInVehicle[0].SetActive(true);
        }
    }
    
}
