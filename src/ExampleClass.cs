using UnityEngine;

/// <summary>
/// Scrolls a material's texture to move the background while play runs.
/// </summary>
public class ExampleClass : MonoBehaviour
{
	public float _ScrollSpeed = 0.5f;
	public Material _Rend;
	public Dir _CurrentDir;
	private float mOffset;

	public enum Dir
	{
		Xdir,
		YDir,
		ZDir
	}
	// Use this for initialization
	void Start()
	{
		EventControl._Instances._GameStart += GameStrat;
		EventControl._Instances._GameResume += GameResume;
		EventControl._Instances._GamePause += GamePaue;
		EventControl._Instances._GameOver += GameOver;
		enabled = false;
		_ScrollSpeed = GameConstants._fBgMoveSpeed;
	}

	// Update is called once per frame
	void Update()
	{
		// _ScrollSpeed is eased toward the global speed, and the offset moves by it each frame that
		// play runs.
		_ScrollSpeed = Mathf.Lerp(_ScrollSpeed, GameConstants._fBgMoveSpeed, Time.deltaTime * 50);
		mOffset += _ScrollSpeed * Time.deltaTime;

		switch (_CurrentDir)
		{
			case Dir.Xdir:
			{
				// Offset grows while play runs, e.g. 0.5 speed for 10 s gives 5; wrapping depends
				// on the texture repeat mode.
				_Rend.SetTextureOffset("_MainTex", new Vector2(mOffset, 0));
				break;
			}
			case Dir.YDir:
			{
				// Negated so the Y scroll runs in the opposite direction to X.
				float offset = mOffset * (-1);
				_Rend.SetTextureOffset("_MainTex", new Vector2(0, offset));
				break;
			}
			case Dir.ZDir:
			{
				break;
			}
		}
	}

	public void GameStrat()
	{
		enabled = true;
	}
	public void GamePaue()
	{
		enabled = false;
	}
	public void GameResume()
	{
		enabled = true;
	}
	public void GameOver()
	{
		enabled = false;
	}
}
