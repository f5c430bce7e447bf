// Stand-in for the Dynamic Shadow Projector plug-in: DrawTargetObject, which renders an object's
// shadow into a projector texture. Nothing is rendered here; a rebuild request writes one line.
using UnityEngine;

namespace DynamicShadowProjector
{
    public class DrawTargetObject : MonoBehaviour
    {
        // Rebuilds the draw commands after the target's renderers changed (say, a reparented model).
        public void UpdateCommandBuffer()
        {
            Debug.Log("[DynamicShadowProjector] UpdateCommandBuffer on " + name);
        }
    }
}
