/*
 * Gives a SkinnedMeshRenderer its own copies of its materials, switched to the "Back/RimGlow"
 * shader, and drives two lights and an ambient colour on them. OnEnable makes the copies once and
 * reads the starting values back from the first non-null copy. Update works out both light
 * directions from the camera each frame and writes to the materials only values that changed since
 * the last write. OnDisable restores the original shared materials, and SetInfo writes a full set
 * of values and then reruns OnEnable.
 */
using UnityEngine;

public class BackLight: MonoBehaviour
{

	public SkinnedMeshRenderer _render;
	public Camera _camera;

	public Shader _shader;

	public Color _Ambient;
	public Color _lightColor1;
	public Color _lightColor2;

	/// <summary>
	/// Euler angles in degrees (x, y), applied to the mirrored camera forward to aim each light.
	/// </summary>
	public Vector2 _lightRotate1;
	public Vector2 _lightRotate2;

	/// <summary>
	/// Sent as the w component of _LightDir1.
	/// </summary>
	[Range(0,10)]
	public float _instensity1;
	[Range(0,10)]
	public float _instensity2;

	/// <summary>
	/// The last direction and intensity sent to the materials, used to skip writes when nothing has
	/// changed.
	/// </summary>
	Vector4 _lightDir1;
	Vector4 _lightDir2;

	Color _tempLightColor1;
	Color _tempLightColor2;
	Color _tempAmbient;

	/// <summary>
	/// Plane normal used to mirror the camera forward. It is set in Start and stays zero before
	/// then, which makes the mirror leave the vector unchanged.
	/// </summary>
	Vector3 _normal;
	float _distance = 100f;

	Material[] _materials;
	/// <summary>
	/// The renderer's original materials, kept so that OnDisable can put them back.
	/// </summary>
	Material[] _shareMaterials;

	void Start ()
    {
		_normal = Vector3.up;
	}
	void Update ()
    {
        if (_camera == null)
        {
            return;
        }

		Vector3 cameraForward = _camera.transform.forward;
		// Reflects v across the plane with normal n using v - 2(v·n)n. For example, a camera
		// forward of (0,-1,1) with n = up becomes (0,1,1).
		Vector3 lForward = cameraForward - 2 * Vector3.Dot(cameraForward, _normal) * _normal;

		Vector3 lightDir1 = (Quaternion.Euler(_lightRotate1.x , _lightRotate1.y, 0) * lForward);
		Vector3 lightDir2 = (Quaternion.Euler(_lightRotate2.x , _lightRotate2.y, 0) * lForward);

		if(!_lightColor1.Equals(_tempLightColor1))
		{
			_tempLightColor1 = _lightColor1;
			for(int i = 0, imax = _materials.Length; i < imax; ++i)
			{
				if(_materials[i] != null)
				{
					_materials[i].SetColor("_LightColor1", _tempLightColor1);
				}
			}
		}

		if(!_lightColor2.Equals(_tempLightColor2))
		{
			_tempLightColor2 = _lightColor2;
			for(int i = 0, imax = _materials.Length; i < imax; ++i)
			{
				if(_materials[i] != null)
				{
					_materials[i].SetColor("_LightColor2", _tempLightColor2);
				}
			}
		}

		// The shader receives xyz as the direction and w as the intensity, sent through SetColor
		// by converting the Vector4 to a Color.
		if(_lightDir1.x != lightDir1.x || _lightDir1.y != lightDir1.y || _lightDir1.z != lightDir1.z || _lightDir1.w != _instensity1)
		{
			_lightDir1.x = lightDir1.x;
			_lightDir1.y = lightDir1.y;
			_lightDir1.z = lightDir1.z;
			_lightDir1.w = _instensity1;
			for(int i = 0, imax = _materials.Length; i < imax; ++i)
			{
				if(_materials[i] != null)
				{
					_materials[i].SetColor("_LightDir1", _lightDir1);
				}
			}
		}

		if(_lightDir2.x != lightDir2.x || _lightDir2.y != lightDir2.y || _lightDir2.z != lightDir2.z || _lightDir2.w != _instensity2)
		{
			_lightDir2.x = lightDir2.x;
			_lightDir2.y = lightDir2.y;
			_lightDir2.z = lightDir2.z;
			_lightDir2.w = _instensity2;
			for(int i = 0, imax = _materials.Length; i < imax; ++i)
			{
				if(_materials[i] != null)
				{
					_materials[i].SetColor("_LightDir2", _lightDir2);
				}
			}
		}

        if (_Ambient != _tempAmbient)
        {
            _tempAmbient = _Ambient;
            for (int i = 0, imax = _materials.Length; i < imax; ++i)
            {
                if (_materials[i] != null)
                {
                    _materials[i].SetColor("_Ambient", _tempAmbient);
                }
            }
        }
	}

	void OnDisable()
	{
		// The copies stay in _materials and are reused on the next enable.
		if(_shareMaterials != null)
		{
			_render.sharedMaterials = _shareMaterials;
		}
	}

	void OnEnable()
	{
		if(_shader == null)
		{
			// If the shader is not found by name, the component turns itself off, which also stops
			// Update from running.
			_shader = Shader.Find("Back/RimGlow");

			if(_shader == null)
			{
				enabled = false;
				return;
			}
		}

		if(_render == null)
		{
			_render = GetComponentInChildren<SkinnedMeshRenderer>();
		}
		if(_render == null)
		{
			enabled = false;
			return;
		}

		// The originals are captured only once, so re-enabling never mistakes the copies for the
		// originals.
		if(_shareMaterials == null)
		{
			_shareMaterials = _render.sharedMaterials;
		}

		if(_materials == null)
		{
			// A null original leaves a null slot, which every loop skips.
			_materials = new Material[_shareMaterials.Length];
			for(int i = 0; i < _shareMaterials.Length; ++i)
			{
				if(_shareMaterials[i] != null)
                {
                    _materials[i] = new Material(_shareMaterials[i]);
                    _materials[i].shader = _shader;
                }
			}
		}
        _render.sharedMaterials = _materials;

		// Only the first non-null copy is read. Its values overwrite the inspector fields, the
		// light alphas are forced to 1, and the intensities come from w.
		bool isSet = false;
		for(int i = 0, imax = _materials.Length; i < imax; ++i)
		{
			if(_materials[i] != null && !isSet)
			{
               _Ambient = _materials[i].GetColor("_Ambient");
               _tempAmbient = _Ambient;
               isSet = true;

				_lightColor1 = _materials[i].GetColor("_LightColor1");
				_lightColor1.a = 1;
				_tempLightColor1 = _lightColor1;
				
				_lightColor2 = _materials[i].GetColor("_LightColor2");
				_lightColor2.a = 1;
				_tempLightColor2 = _lightColor2;

				_lightDir1 = _materials[i].GetVector("_LightDir1");
				_instensity1 = _lightDir1.w;
				
				_lightDir2 = _materials[i].GetVector("_LightDir2");
				_instensity2 = _lightDir2.w;
            }
        }
	}

	/// <summary>
	/// Needs _materials, so OnEnable must have run first. A null camera is stored and nothing else
	/// happens.
	/// </summary>
	public void SetInfo(Camera cam, Color ambient, Color lColor1, Color lColor2, 
	                    Vector2 lRotate1, Vector2 lRotate2, 
	                    float instensity1, float instansity2)
	{
        _camera = cam;
        if (_camera == null)
        {
            return;
        }

		_lightRotate1 = lRotate1;
		_lightRotate2 = lRotate2;

		Vector3 forward = _camera.transform.forward;
		Vector3 lForward = forward - 2 * Vector3.Dot(forward, _normal) * _normal;
		// The Vector2 becomes a Vector3 with z = 0, so this matches the rotation that Update uses.
		Vector3 lightDir1 = (Quaternion.Euler(lRotate1) * lForward);
		Vector3 lightDir2 = (Quaternion.Euler(lRotate2) * lForward);

		for(int i = 0, imax = _materials.Length; i < imax; ++i)
		{
			if(_materials[i] != null)
			{
				_materials[i].SetColor("_LightColor1", lColor1);
			}
		}

		for(int i = 0, imax = _materials.Length; i < imax; ++i)
		{
			if(_materials[i] != null)
			{
				_materials[i].SetColor("_LightColor2", lColor2);
			}
		}

		_lightDir1.x = lightDir1.x;
		_lightDir1.y = lightDir1.y;
		_lightDir1.z = lightDir1.z;
		_lightDir1.w = instensity1;
		for(int i = 0, imax = _materials.Length; i < imax; ++i)
		{
			if(_materials[i] != null)
			{
				_materials[i].SetColor("_LightDir1", _lightDir1);
			}
		}

		_lightDir2.x = lightDir2.x;
		_lightDir2.y = lightDir2.y;
		_lightDir2.z = lightDir2.z;
		_lightDir2.w = instansity2;
		for(int i = 0, imax = _materials.Length; i < imax; ++i)
		{
			if(_materials[i] != null)
			{
				_materials[i].SetColor("_LightDir2", _lightDir2);
			}
		}

		for(int i = 0, imax = _materials.Length; i < imax; ++i)
		{
			if(_materials[i] != null)
			{
				_materials[i].SetColor("_Ambient", ambient);
			}
		}

		// Rereads every value from the material so that the inspector fields and change caches
		// match what was just written, which keeps Update from overwriting it.
		OnEnable();
	}
}
