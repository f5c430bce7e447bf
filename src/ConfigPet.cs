/// <summary>
/// Pet enums for posture, per-pet state, pet system state, hatching operation type and the scene a
/// pet is in.
/// </summary>
public enum PetPosture
{
    [System.ComponentModel.Description("Idle")]
    Idle,

    [System.ComponentModel.Description("Selection")]
    Selection,

    /// <summary>
    /// Run_1 carries the Description Fly1 rather than its own name.
    /// </summary>
    [System.ComponentModel.Description("Fly1")]
    Run_1,

    [System.ComponentModel.Description("Fly2")]
    Run_2,
}
public enum PetState
{
    Lock, Unlock, UpgradeMax
}

public enum PetSystemState
{
    Lock, Egg, Pet
}


//孵化操作
public enum PetOpeationType
{
    Unlock,
    Upgrade,
    UpgradeMax
}

public enum PetScene
{
    Home, Run
}
