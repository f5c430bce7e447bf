/*
 * Scenery on a track piece (ground, walls, buildings). It is only ever taken with its piece,
 * never cleared on its own.
 */
public class RoadSkinItem : RoadPoolItem
{
}
