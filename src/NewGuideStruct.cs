/// <summary>
/// Holds a guide's current step index alongside a ConfigNewGuideStep entry.
/// </summary>
public struct NewGuideStruct {
    public int CurStepIndex;

    public ConfigNewGuideStep ConfigStep;
}
