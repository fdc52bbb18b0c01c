using UnityEngine;

public class PathHandler : MonoBehaviour {

    public Transform _Path;
    public float _Delay;
    public float _Speed;
    public float _IncreaseSpeedValue;

    float mStartTime;
    float mPauseTime;
	// Use this for initialization
	void Start () 
    {
        EventControl._Instances._GameStart += StartGame;
        EventControl._Instances._GameResume += GameResume;
        EventControl._Instances._GamePause += GamePause;
	}
	
	// Update is called once per frame
	void Update () 
    {
        // Spin is frame-rate independent, and _Speed is in degrees per second.
        _Path.transform.Rotate(Vector3.up * _Speed * Time.deltaTime);
        
        // Every _Delay seconds, plus the length of a pause in that interval, the speed rises by
        // _IncreaseSpeedValue.
        if (Time.time - mStartTime > _Delay + mPauseTime)
        {
            ChangeSpeed();
            mStartTime = Time.time;
            mPauseTime = 0;
        }
	}

    public void ChangeSpeed()
    {
        _Speed += _IncreaseSpeedValue;
    }

    public void StartGame()
    {
        mStartTime = Time.time;
        this.enabled = true;
    }

    public void GamePause()
    { 
            
            // Stores the pause start time; GameResume turns it into a duration.
            mPauseTime = Time.time;
            this.enabled = false;
        
    }

    public void GameResume()
    {
            // Only the latest pause length is kept; it is not added to earlier pauses.
            mPauseTime = Time.time - mPauseTime;
            this.enabled = true;
    }
}
