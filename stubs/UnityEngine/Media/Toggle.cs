// Part of the Unity engine stand-in: Unity UI's Toggle, which the code names only as a parameter type.
namespace UnityEngine.UI
{
    public class Toggle : MonoBehaviour
    {
    }
}
