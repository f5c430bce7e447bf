using UnityEngine;

/// <summary>
/// Utility item contract: a generic Setup taking any data type, plus CloseSelf.
/// </summary>
public interface IUtilityItem
{
    void Setup<D>(D data);
    void CloseSelf();
}
