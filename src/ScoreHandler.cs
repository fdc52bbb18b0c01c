/*
 * Keeps the score. Each UpdateScore event adds one, writes the total to both GUIText labels and to
 * the UIControl1 score field, and saves it as HighScore once it reaches the saved value.
 */
using UnityEngine;

public class ScoreHandler : MonoBehaviour
{
    int mCurrentScore;
    public GUIText _ScoreText, _ScoreText1;
    int mPrevHighScore;
    int firstTimeCheck;
    public int _CurrentScore
    {
        get
        {
            return mCurrentScore;
        }
        set
        {
            mCurrentScore = value;
        }
    }

	// Use this for initialization
	void Start () 
    {
    
        EventControl._Instances.UpdateScore += ChangeScore;
        mPrevHighScore = PlayerPrefs.GetInt("HighScore");
        _ScoreText.text = _CurrentScore.ToString();
        _ScoreText1.text = _CurrentScore.ToString();
        if (PlayerPrefs.GetInt("FirstTimeCall") == 0)
        {
            firstTimeCheck = 1;
        }
	}
	
    public  void ChangeScore()
    {
        _CurrentScore = _CurrentScore + 1;
        _ScoreText.text = _CurrentScore.ToString();
        _ScoreText1.text = _CurrentScore.ToString();
        _Ui._CurrentScoreNum = _CurrentScore;
        // Because the test is >=, a tie with the saved high score also writes, which leaves the
        // stored value unchanged.
        if (_CurrentScore >= PlayerPrefs.GetInt("HighScore"))
        {
            PlayerPrefs.SetInt("HighScore",_CurrentScore);
        }
    }
    public UIControl1 _Ui;
    public void SendScore()
    {
    }
}
