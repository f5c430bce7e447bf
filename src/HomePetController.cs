/*
 * The pet in the home scene: makes the model of the current pet under this object once the pet
 * system has a pet, hands it to PetManager as its Pet, and shows it only where asked (the main
 * page's view of the home, not the home rooms). ResetPet brings it back from the run.
 */
using UnityEngine;

public class HomePetController : MonoBehaviour
{
    private int m_petId;

    /// <summary>
    /// isOpen: whether the pet is shown.
    /// </summary>
    public void Init(int petId, bool isOpen = true)
    {
        PetData petData;
        if (!PetManager.Instance.IsInitOK() || PetManager.Instance.PetSystemState != PetSystemState.Pet ||
            !PetManager.Instance.PetData.TryGetValue(petId, out petData) || petData.PetState == PetState.Lock)
        {
            return;
        }

        PetItem pet = PetManager.Instance.Pet;
        if (pet == null || m_petId != petId)
        {
            if (pet != null)
            {
                Destroy(pet.gameObject);
                PetManager.Instance.Pet = null;
            }

            GameObject go = PetControl.Instance.CreatePetById(petId, transform);
            if (go == null)
            {
                return;
            }
            pet = go.GetComponent<PetItem>();
            if (pet == null)
            {
                pet = go.AddComponent<PetItem>();
            }
            m_petId = petId;
            PetManager.Instance.Pet = pet;
        }

        PetControl.Instance.SetPetScene(transform, PetScene.Home);
        pet.gameObject.SetActive(isOpen);
    }

    /// <summary>
    /// Puts the pet back in the home and shows it when the home is the main page's view
    /// (isStaging), hiding it in the rooms.
    /// </summary>
    public void ResetPet(bool isStaging)
    {
        PetItem pet = PetManager.Instance.Pet;
        if (pet == null)
        {
            return;
        }
        PetControl.Instance.SetPetScene(transform, PetScene.Home);
        pet.gameObject.SetActive(isStaging);
    }
}
