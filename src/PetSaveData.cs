/*
 * The pet system's save (GDM.PetSaveData): the system state as an int of PetSystemState, the
 * chosen pet (0 while none is chosen, and PetManager then uses its default pet) and the level of
 * each owned pet by pet id.
 */
using System;

[Serializable]
public class PetSaveData : SaveAble
{
    public int PetState;
    public int CurrentSelectedPetId;
    public SerializableDictionary<int, int> m_OwnPetLevel = new SerializableDictionary<int, int>();
}
