/*
 * Empty component: its Start and Update hooks do nothing.
 */
using UnityEngine;

public class DailyQuestLogic : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
    }
}
