/*
 * Shows one reward entry either as a downloaded image from a URL or as an item icon with a count.
 * The image is read from the local cache first. Only on a miss is it downloaded, then shown and
 * written back to the cache. Both paths set the selected or unselected background.
 */
using System.Collections;
using UnityEngine;

public class RankEntityItem : MonoBehaviour
{
	[SerializeField]
	private UILabel mDescLabel;

	[SerializeField]
	private UISprite mIcon;

	[SerializeField]
	private UITexture mEntityIcon;

	[SerializeField]
	private GameObject loading;

	[SerializeField]
	private UISprite mBG;

	public void Setup(string url, bool isCheck)
	{
		NGUITools.SetActive(base.gameObject, true);
		NGUITools.SetActive(loading.gameObject, true);
		mIcon.enabled = false;
		mDescLabel.text = string.Empty;
		// The cache is queried at 80x80. The loading indicator stays visible until a texture
		// arrives.
		Texture2D imageFromLocal = ImageCacheMgr.getImageFromLocal(url, 80, 80);
		if (imageFromLocal == null)
		{
			StartCoroutine(downLoadPicture(url, delegate(Texture2D obj)
			{
				OnLoadImageFinish(obj);
				ImageCacheMgr.saveImageToLocal(obj, url);
			}));
		}
		else
		{
			OnLoadImageFinish(imageFromLocal);
		}
		SetBg(isCheck);
	}

	private void SetBg(bool isCheck)
	{
		if (isCheck)
		{
			mBG.spriteName = "Frame_blue";
		}
		else
		{
			mBG.spriteName = "Base12";
		}
	}

	private void OnLoadImageFinish(Texture2D tex)
	{
		mEntityIcon.mainTexture = tex;
		mEntityIcon.enabled = true;
		NGUITools.SetActive(loading.gameObject, false);
	}

	private IEnumerator downLoadPicture(string url, System.Action<Texture2D> cb)
	{
		WWW www = new WWW(url);
		yield return www;
		// On a download error the callback never runs, so the loading indicator stays on and
		// nothing is cached.
		if (string.IsNullOrEmpty(www.error))
		{
			cb(www.texture);
			www.Dispose();
		}
	}

	public void Setup(int itemId, int count, bool isCheck)
	{
		NGUITools.SetActive(base.gameObject, true);
		// Hides the loader and the URL texture, so a reused entry does not show a previous image.
		NGUITools.SetActive(loading.gameObject, false);
		mEntityIcon.enabled = false;
		mDescLabel.text = "X" + count;
		mIcon.enabled = true;
		AtlasManager.s_Instance.SetItemIconById(itemId, mIcon, false);
		SetBg(isCheck);
	}

	public void Close()
	{
		NGUITools.SetActive(base.gameObject, false);
	}
}
