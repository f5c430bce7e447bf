/*
 * Turns a LAYER_TYPE (a layer number) into the bit mask that Physics casts take.
 */
public class LayerManager
{
    public static int GetLayerMaskByLayerType(LAYER_TYPE layerType)
    {
        return 1 << (int)layerType;
    }
}
