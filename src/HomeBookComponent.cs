using UnityEngine;

public class HomeBookComponent : MonoBehaviour
{
	// Use this for initialization
	void Awake ()
	{
		// Assigning the handler replaces any existing click handler on this object.
		UIEventListener.Get(gameObject).onClick = ClickHandler;
	}

    /// <summary>
    /// Click on the event.
    /// </summary>
    /// <param name="go"></param>
    void ClickHandler(GameObject go)
    {
        //If new player guide, or decorate the interface is open, do not respond to open the manual.
        if (UIMgr.Get<HomeUI>(UIPage.HomeUI).IsDecorateShow() || NewGuideMgr.Instance.IsTriggerNewGuide(EnumGuideType.Home))
            return;
        // The book opens only when decorating is hidden and no home guide is active.
        UIMgr.Get(UIPage.HomeBookUI).Open();
    }
}
