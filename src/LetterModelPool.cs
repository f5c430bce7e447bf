/*
 * Spawns the letter models (prefabs under Prefabs/Letter/, named "LetterA"...) from the
 * LetterModel pool and takes them back.
 */
using System.Collections.Generic;
using PathologicalGames;
using UnityEngine;

public class LetterModelPool : SingleTon<LetterModelPool>
{
    public const string LETTER_PATH = "Prefabs/Letter/";

    /// <summary>
    /// Prefabs are cached by letter name, so Resources.Load runs once for each name.
    /// </summary>
    private Dictionary<string, Transform> m_dicPrefabs = new Dictionary<string, Transform>();

    private SpawnPool Pool
    {
        get { return PoolUtil.GetPoolByPoolType(POOL_TYPE.LetterModel); }
    }

    /// <summary>
    /// A letter under parent; an all-zero position, rotation or scale means the default.
    /// </summary>
    public LetterModelController CreateLetter(string strLetterName, Transform parent, Vector3 localPos, Quaternion localRotation, Vector3 localScale)
    {
        Transform kPrefab;
        // A cached prefab that now compares equal to null is loaded again.
        if (!m_dicPrefabs.TryGetValue(strLetterName, out kPrefab) || kPrefab == null)
        {
            kPrefab = Resources.Load<Transform>(LETTER_PATH + strLetterName);
            if (kPrefab == null)
            {
                // With no prefab at that path, nothing is spawned and the caller gets null.
                return null;
            }
            m_dicPrefabs[strLetterName] = kPrefab;
        }
        Transform ts = Pool.Spawn(kPrefab);
        // The parent is set first so that the local position, rotation and scale below are
        // measured against it.
        ts.parent = parent;
        if (parent != null)
        {
            // NGUITools.SetLayer gives the spawned object and all its children the parent's layer.
            NGUITools.SetLayer(ts.gameObject, parent.gameObject.layer);
        }
        ts.localPosition = localPos;
        // The default Quaternion is all zeros, which is not a rotation, so it stands for "not
        // given" and becomes identity.
        ts.localRotation = !localRotation.Equals(default(Quaternion)) ? localRotation : Quaternion.identity;
        ts.localScale = localScale != default(Vector3) ? localScale : Vector3.one;
        LetterModelController kLetter = ts.GetComponent<LetterModelController>();
        if (kLetter == null)
        {
            // When the prefab lacks the controller, one is added; it finds its renderer on the
            // first SetMaterial.
            kLetter = ts.gameObject.AddComponent<LetterModelController>();
        }
        return kLetter;
    }

    public void RecycleLetter(Transform ts, string strLetterName)
    {
        if (ts != null)
        {
            Pool.Despawn(ts);
        }
    }
}
