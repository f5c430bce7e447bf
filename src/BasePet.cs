/*
 * Pet states the run's bonuses check. PetManager.CurrentPet.PetState is a PetState, so the
 * names here are PetState values: a pet that is not owned (Lock) is no pet.
 */
public class BasePet
{
    public static class PET_STATE
    {
        public const PetState No_Pet = PetState.Lock;
    }
}
