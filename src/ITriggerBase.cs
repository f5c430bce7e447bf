using UnityEngine;

  /// <summary>
  /// Lets a trigger export and reload its data as a TriggerBaseStruct.
  /// </summary>
  public interface ITriggerBase
    {
        TriggerBaseStruct GetStringData();

        void SetStringData(TriggerBaseStruct data);

    }
