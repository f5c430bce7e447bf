/*
 * Reports contact with a bath bubble. Mouse entry passes the bubble's GameObject to onDragOver,
 * and trigger entry or a direct StartWash call passes this component to onWash unless
 * m_washingFlag is already set.
 */
using System;
using UnityEngine;

public class HomeBathroomBubble : MonoBehaviour
{
    #region Public Properties

    public System.Action<HomeBathroomBubble> onWash;
    public System.Action<GameObject> onDragOver;

    [HideInInspector]
    public GameObject Bubble = null;

    [HideInInspector]
    public bool m_washingFlag = false;

    //-------------------------------------------

    void OnMouseEnter()
    {
        if(onDragOver != null)
        {
            onDragOver(this.gameObject);
        }
    }

    //-------------------------------------------

    void OnTriggerEnter(Collider other)
    {
        StartWash();
    }

    //-------------------------------------------

    public void StartWash()
    {
        if(!m_washingFlag)
        {
            onWash(this);
        }
    }

    #endregion Public Properties
}
