/*
 * Gives camera layer 1 a 40-unit cull distance on Awake; other layers keep 0, which uses the far
 * plane.
 */
using UnityEngine;

public class CameraCull : MonoBehaviour 
{
		private float[] distances = new float[32];

		void Awake()
		{
				Transparentfx = 40f;
		}
	
		public float Transparentfx
		{
				set 
				{
						distances[1] = value;
						GetComponent<Camera>().layerCullDistances = distances;
				}
		}
}
