/*
 * The album's save (GDM.PokedexData): the unlocked cards with the 1-based piece ids owned of
 * each, and the ids of the activated cards, which keep no piece list (see PokedexMgr).
 */
using System;
using System.Collections.Generic;

[Serializable]
public class PokedexData : SaveAble
{
    public SerializableDictionary<int, List<string>> Unlocks = new SerializableDictionary<int, List<string>>();
    public List<int> activeList = new List<int>();
    // The running total of new pieces across all cards.
    public VarInt Count = new VarInt();
}
