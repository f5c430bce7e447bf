/*
 * Makes a theme gift box clickable. Each click sends the analytics event for its side, plays the
 * box's spring animation and fires up to three coin animations.
 */
using UnityEngine;

public class ThemeBoxControl : MonoBehaviour {

	const string Anim_spring = "spring";

	/// <summary>
	/// Only "Left" and "Right" send an event. Any other value still plays the animations.
	/// </summary>
	[SerializeField] string ItemName;

	[SerializeField] Animator _jinbi1;
	[SerializeField] Animator _jinbi2;
	[SerializeField] Animator _jinbi3;

	void Start () {
		Init();
	}

	void Init()
	{
		// No click handler is registered when the object has no Animator.
		Animator anim = this.gameObject.GetComponent<Animator>();
		if (anim != null)
		{
			UIEventListener.Get(this.gameObject).onClick = (go =>
			{
				if(ItemName == "Left") {
					GarfieldDsTrack.CustomEventFlow("ZhongQiuJie" , "70000" , string.Empty , string.Empty);
				}else if(ItemName == "Right") {
					GarfieldDsTrack.CustomEventFlow("ZhongQiuJie" , "70001" , string.Empty , string.Empty);
				}

				PlayJinBiAnimation();
				anim.SetTrigger(Anim_spring);
			});
		}
	}

	/// <summary>
	/// Each coin animator is optional, so missing ones are skipped.
	/// </summary>
	void PlayJinBiAnimation()
	{
		if (_jinbi1 != null)
		{
			_jinbi1.SetTrigger("jinbi1");
		}
		if (_jinbi2 != null)
		{
			_jinbi2.SetTrigger("jinbi2");
		}
		if (_jinbi3 != null)
		{
			_jinbi3.SetTrigger("jinbi3");
		}
	}
}
