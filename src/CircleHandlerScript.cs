/*
 * Spawns up to three clones of a circle object, one about every half second, under this object. It
 * gives each clone a faster fade speed than the one before and destroys clones once they flag
 * themselves for removal. createCircleEffect arms the sequence. An outside caller then drives it
 * each frame through AnimationUpdate. m_bRemoveHandler is raised when the list of live clones
 * empties.
 */
using UnityEngine;
using System.Collections.Generic;

public class CircleHandlerScript : MonoBehaviour
{
	#region  Variables
	[HideInInspector]
	private Vector3 _pos;
	[HideInInspector]
	private GameObject CircleTexture;
	/// <summary>
	/// Seconds that must pass between two spawns.
	/// </summary>
	private float m_fObjCreateDelayTimer = 0.5f;
	private float m_fObjCreateDelay;
	/// <summary>
	/// Remaining spawns. It also selects each clone's fade speed, and it is not reset when the
	/// sequence is armed again.
	/// </summary>
	private int m_iObjCreatCount = 3;
	private List<GameObject> _TextureArray;
	private bool m_bIsObjInitiated;
	/// <summary>
	/// Set once the last tracked clone is destroyed, so the owner can tell this handler is
	/// finished.
	/// </summary>
	public bool m_bRemoveHandler;
	#endregion
	
	#region Unity CallBack Functions
	void Start()
	{
		if(_TextureArray == null)
		{
			_TextureArray = new List<GameObject>();
		}
	}
	#endregion
	
	#region Cricle Object Update Callback
	public void AnimationUpdate()
	{
		if(m_bIsObjInitiated)
		{
			// With a 0.5 second delay, the first spawn happens on the frame the accumulated time
			// first exceeds 0.5. The timer then restarts from zero rather than keeping the
			// overshoot.
			m_fObjCreateDelay += Time.deltaTime;
			if(m_fObjCreateDelay >  m_fObjCreateDelayTimer)		
			{
				m_fObjCreateDelay = 0;
				createCircleInRandomPos();
				m_iObjCreatCount--;
				if(m_iObjCreatCount <= 0)
				{
					m_bIsObjInitiated = false;
				}
			
			}
		}
		
		if( _TextureArray == null )
		{
			return;
		}

		// Iterates backwards so that removing an entry does not skip the next one.
		for(int i = _TextureArray.Count - 1; i >= 0; i--)
		{
			GameObject _o = _TextureArray[i];
			if(_o.GetComponent<CircleImgSCript>().m_bIsRemove)
			{
				_TextureArray.Remove(_o);
				DestroyImmediate(_o);
				if(_TextureArray.Count <= 0)
				{
					m_bRemoveHandler = true;
				}
			}
		}
	}
	#endregion
	
	#region Methods

	/// <summary>
	/// Only stores the spawn point and template. The clones themselves are made later by
	/// AnimationUpdate.
	/// </summary>
	public void createCircleEffect(Vector3 pos, GameObject circleObj)
	{
		CircleTexture = circleObj;
		_pos = pos;
		m_bIsObjInitiated = true;
	}

	private void createCircleInRandomPos()
	{
		// Keeps the requested x and y but takes z from the template, so clones share its depth.
		_pos = new Vector3(_pos.x, _pos.y,CircleTexture.transform.position.z);
		GameObject _obj = Instantiate(CircleTexture) as GameObject;
		_obj.transform.position = _pos;
		_obj.transform.parent = this.transform;
		_TextureArray.Add(_obj);
		_obj.SetActive(true);
		float speed = 1;
		float shreadSpeed = 1;
		
		
		// The count is read before AnimationUpdate decrements it. The first clone gets speed 2,
		// the second 3 and the third 5.
		if(m_iObjCreatCount == 3)
		{
			speed = 2f;
		}
		else if(m_iObjCreatCount == 2)
		{
			speed = 3f;
		}
		else if(m_iObjCreatCount == 1)
		{
			speed = 5;
		}
		
		_obj.GetComponent<CircleImgSCript>().FadeOutSpeed = speed;
	}
	#endregion
}
