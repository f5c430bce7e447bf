/*
 * Pooled billboard that cycles through atlas sprites named PreParam plus 1 up to MaxCount by
 * rewriting its quad's UVs, and turns to face the player every frame. Spawning, or Awake in edit
 * mode, reloads the atlas size and shows frame 1. Update then advances the frame every few
 * updates. Visibility callbacks toggle enabled, so it animates only while a camera sees it.
 */
using UnityEngine;

public class TuristUVMovement : RoadPoolItem {
		[SerializeField]
		private UIAtlas mAtlas;
		[SerializeField]
		private string PreParam;
		[SerializeField]
		private MeshFilter m_kMeshFilter;

		[SerializeField]
		private int MaxCount = 5;
		public int fbs = 10;
		private Vector2 mRectMainTexture;		//SpriteBox 对应的atlas 中 贴图 的wh，不用每帧都获取，所以而外设置下
		private int currentIndex = 1;
		private int currentFbs = 0;
		private Vector2[] uvs = new Vector2[] { new Vector2(0f, 0f), new Vector2(0f, 0f), new Vector2(0f, 0f), new Vector2(0f, 0f) };
		private Transform m_kCacheTransform;

		void Awake()
		{
				m_kCacheTransform = this.transform;
				if(!Application.isPlaying)
				{
						Texture tmpTex = mAtlas.spriteMaterial.mainTexture;
            mRectMainTexture = new Vector2(tmpTex.width, tmpTex.height);
            currentIndex = 1;
            UpdateMeshUV(PreParam + currentIndex);
				}
		}

		public override void OnSpawnRoadPoolItem(TrackPiece kBelongTrackPiece, RoadPoolItem kParent)
		{
				base.OnSpawnRoadPoolItem(kBelongTrackPiece, kParent);
				Texture tmpTex = mAtlas.spriteMaterial.mainTexture;
				mRectMainTexture = new Vector2(tmpTex.width, tmpTex.height);
				currentIndex = 1;
				UpdateMeshUV(PreParam + currentIndex);
		}

		void Update()
		{
				if (UpdateFbs())
				{
						UpdateMeshUV(PreParam + currentIndex);
				}
				
				m_kCacheTransform.LookAt (PlayerController.Instance.mTranSelf.position);
		}

		private void UpdateMeshUV(string spriteName)
		{
				UISpriteData sd = mAtlas.GetSprite(spriteName);
				float tLeft = sd.x*1f / mRectMainTexture.x;
				// The atlas measures y from the top and UVs from the bottom. For example, with a
				// texture 512 high and a sprite at y 100 and 50 high, tDown is (512 - 100 - 50) /
				// 512, about 0.707.
				float tDown = (mRectMainTexture.y - sd.y - sd.height)*1f / mRectMainTexture.y;
				float tWidth = sd.width*1f / mRectMainTexture.x;
				float tHeight = sd.height*1f / mRectMainTexture.y;

				// Corners are set as bottom-left, top-left, top-right, bottom-right, in the mesh's
				// vertex order.
				uvs[0] = new Vector2(tLeft, tDown);
				uvs[1] = new Vector2(tLeft, tDown + tHeight);
				uvs[2] = new Vector2(tLeft + tWidth, tDown + tHeight);
				uvs[3] = new Vector2(tLeft + tWidth, tDown);
				// Reading mesh gives this renderer its own mesh copy, so pooled instances animate
				// separately.
				m_kMeshFilter.mesh.uv = uvs;
		}

		protected void OnBecameVisible()
		{
				this.enabled = true;
		}

		protected void OnBecameInvisible()
		{
				this.enabled = false;
		}

		private bool UpdateFbs()
		{
				// With fbs 10, currentFbs counts 0 to 11, so the frame advances every 12th Update.
				// The index wraps from MaxCount back to 1.
				if(currentFbs > fbs)
				{
						currentFbs = 0;
						currentIndex = currentIndex + 1 > MaxCount ? 1 : currentIndex + 1;
						
						return true;
				}
				currentFbs++;
				
				return false;
		}
		
}
