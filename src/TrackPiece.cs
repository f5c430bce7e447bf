/*
 * A piece of track: the root of a road item tree. The player runs along it; RoadController links
 * pieces end to end and despawns them once they are behind.
 */
using UnityEngine;

public class TrackPiece : RoadPoolItem
{
}
