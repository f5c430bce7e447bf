/*
 * Full-screen image effect: each rendered frame is copied through a material built from curShader,
 * with grayScaleAmount passed as its _Offset vector. Without a shader, frames pass through
 * unchanged.
 */
using UnityEngine;

[ExecuteInEditMode()]
public class CameraRenderTexture : MonoBehaviour {
		public Shader curShader;
		public Vector4 grayScaleAmount;
		private Material curMaterial;

		public Material material
		{
				get
				{
						// The material is created on first use and hidden from the scene and never
						// saved with it.
						if (curMaterial == null)
						{
								curMaterial = new Material(curShader);
								curMaterial.hideFlags = HideFlags.HideAndDontSave;
						}
						return curMaterial;
				}
		}

		// Use this for initialization
		void Start () {

				// Turning the component off stops OnRenderImage when image effects or the shader
				// are unsupported.
				if (!SystemInfo.supportsImageEffects || (curShader != null && !curShader.isSupported))
				{
						if (curMaterial != null)
						{
								DestroyImmediate(curMaterial);
								curMaterial = null;
						}
						this.enabled = false;
				}
		}

		void OnRenderImage(RenderTexture sourceTexture, RenderTexture destTexture)
		{
				if (curShader != null)
				{
						material.SetVector("_Offset", grayScaleAmount);
						Graphics.Blit(sourceTexture, destTexture, material);
				}
				else
				{
						Graphics.Blit(sourceTexture, destTexture);
				}
		}

		public void EnabledEffect()
		{
		}

		public void DisabledEffect()
		{
		}
}
