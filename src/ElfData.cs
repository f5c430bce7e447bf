/*
 * The elves part of the save (GDM.GameData.ElfData, reached through ElfMgr.ElfData): the owned
 * elves by elf id, each with its level, the skins it owns, the skin it wears and its outfit, and
 * the id of the elf the player runs with. ElfMgr does all the reading and writing.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class ElfData
{
    /// <summary>
    /// One owned elf. dressId 0 means no outfit.
    /// </summary>
    [Serializable]
    public class ElfStatus
    {
        public int ElfId;
        public int lv;
        public int curSkin;
        public List<int> skinList = new List<int>();
        public int dressId;
    }

    public int selectedElfId;

    /// <summary>
    /// The unlocked elves by elf id.
    /// </summary>
    public SerializableDictionary<int, ElfStatus> unlockElfs = new SerializableDictionary<int, ElfStatus>();
}
