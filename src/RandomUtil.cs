/*
 * Picks items from a list at random, with each item's chance set by its GetWeight value.
 * GetOneRandomItem does one weighted roll with Unity's generator. GetRandomList handles more than
 * one pick differently: it adds a random offset to every item's weight, using a System.Random
 * seeded from cryptographic bytes, then sorts by that score, highest first, and keeps the top
 * entries, so each list position is returned at most once.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Security.Cryptography;
using System;

public class RandomUtil
{
    public static T GetOneRandomItem<T>(List<T> list) where T : RandomObject
    {
        // Items with weight zero are skipped, so they can never be picked and add nothing to the
        // total.
        int totalWeight = 0;
        List<T> tempList = new List<T>();
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].GetWeight() == 0)
                continue;

            totalWeight += list[i].GetWeight();
            tempList.Add(list[i]);
        }
        if (tempList.Count == 0)
            return default(T);
        if (tempList.Count == 1)
            return tempList[0];


        // Rolls from 1 to totalWeight inclusive, since the int Range maximum is exclusive, then
        // subtracts weights until the roll fits; with weights 2, 3, 5 and a roll of 4, 4 > 2
        // leaves 2, and 2 <= 3 picks the second item.
        int random = UnityEngine.Random.Range(1, totalWeight + 1);
        for (int i = 0; i < tempList.Count; i++)
        {
            if (random <= tempList[i].GetWeight())
                return tempList[i];
            random -= tempList[i].GetWeight();
        }

        return tempList[tempList.Count - 1];
    }

    public static List<T> GetRandomList<T>(List<T> list, int count) where T : RandomObject
    { 
        // A null list, a count of zero or less, or a count at least the list size returns the
        // input list itself.
        if(list == null || list.Count <= count || count <= 0)
        {
            return list;
        }
        else
        { 
            if(count == 1)
            {
                List<T> one_list = new List<T>();
                one_list.Add(GetOneRandomItem(list));
                return one_list;
            }

            int max_weight = 0;

            for (int i = 0; i < list.Count; i++)
            { 
                max_weight += list[i].GetWeight();
            }

			 System.Random seed = new System.Random (GetRandomSeed ());
            List<KeyValuePair<int, int>> rd_dict = new List<KeyValuePair<int, int>>();
            for (int i = 0; i < list.Count; i++)
            {
                // Score is weight plus a uniform offset in [0, max_weight); with weights 1 and 9,
                // the heavier item scores 9 to 17 and the lighter 1 to 9.
                int ran_value = list[i].GetWeight() + seed.Next(0, max_weight);
                rd_dict.Add(new KeyValuePair<int, int>(i,ran_value));
            }

            // Keys are indices into list, so after sorting the first count keys name the chosen
            // items.
            rd_dict.Sort(CompareDescending<T>);

            List<T> out_list = new List<T>();

            for(int i = 0; i < count; i++)
            {
                T temp = list[rd_dict[i].Key];
                out_list.Add(temp);
            }

            return out_list;
        }
    }

    static int GetRandomSeed()
    {
        byte[] bytes = new byte[4];
        System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider();

        rng.GetBytes(bytes);

        // The four bytes can form any int value, negative ones included.
        return System.BitConverter.ToInt32(bytes, 0);
    }

    static int CompareDescending<T>(KeyValuePair<int, int> kvp1, KeyValuePair<int, int> kvp2) where T : RandomObject
    {
        return kvp2.Value - kvp1.Value;
    }
}
