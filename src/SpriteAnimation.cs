using UnityEngine;

public class SpriteAnimation : MonoBehaviour {

	public Texture2D[] _AnimationSprites;
	float _fTimer;
	float _fTargetTimer = 0.1f;
	int currentSprite;



	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
		_fTimer += Time.deltaTime;

		if(_fTimer>_fTargetTimer)
		{
			currentSprite++;
			// Resetting to zero drops any overshoot, so each frame shows for slightly more than
			// 0.1 seconds.
			_fTimer=0;
			if(currentSprite>=_AnimationSprites.Length)
			{
				currentSprite=0;
			}
			guiTexture.texture = _AnimationSprites[currentSprite];
		}
	}
}
