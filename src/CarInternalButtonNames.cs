/*
 * Holds a car interior button type on its GameObject as an Inspector-set field.
 */
using UnityEngine;

public class CarInternalButtonNames : MonoBehaviour
{
    public CAR_INTERNAL_BUTTON_TYPE carInternalButtonType;
}
