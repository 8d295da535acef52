/// <summary>
/// Which internal control a car button is; no button type is named yet.
/// </summary>
public enum CAR_INTERNAL_BUTTON_TYPE {
}
