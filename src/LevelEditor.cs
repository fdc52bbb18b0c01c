/*
 * Each ChangeLevel call picks a random obstacle set for the current level and moves its obstacles
 * onto that level's creation points, advancing through the levels in order. Before placing,
 * MakeUnchild detaches and hides the previous set, using the count kept in mCurrentLength.
 * _CurrentObs needs at least as many slots as the largest creation-point list.
 */
using UnityEngine;

[System.Serializable]
public class ObsticalsSet
{
    /// <summary>
    /// Indexed in parallel with the level's _CreationPOint array, so each set needs at least that
    /// many entries.
    /// </summary>
    public Transform[] _obsticals ;
}
[System.Serializable]
public class Level
{
    public string _LevelName;
    public Transform[] _CreationPOint;
    public ObsticalsSet[] _ObsticalsSet;


}

public class LevelEditor : MonoBehaviour {

    public Level[] _Level;
    public Transform[] _CurrentObs;
    int mCounter = 0;
    /// <summary>
    /// Number of _CurrentObs entries filled by the last placement. It is 0 before the first call,
    /// so MakeUnchild does nothing then.
    /// </summary>
    int mCurrentLength;
	// Use this for initialization
	
    void Start () 
    {
        ChangeLevel();
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    public void ChangeLevel()
    {
        MakeUnchild();
            if (mCounter < _Level.Length)
            {
                // The integer Range excludes its upper bound, so with 3 sets lRandom is 0, 1 or 2.
                int lRandom = UnityEngine.Random.Range(0,
                            _Level[mCounter]._ObsticalsSet.Length);
                  mCurrentLength = _Level[mCounter]._CreationPOint.Length;
                for (int i = 0; i < _Level[mCounter]._CreationPOint.Length; i++)
                {
                    _Level[mCounter]._ObsticalsSet[lRandom]._obsticals[i].position
                        = _Level[mCounter]._CreationPOint[i].position;

                    // Takes on the creation point's parent, so the obstacle moves with whatever
                    // carries that point.
                    _Level[mCounter]._ObsticalsSet[lRandom]._obsticals[i].parent 
                        = _Level[mCounter]._CreationPOint[i].parent;

                    _CurrentObs[i] = _Level[mCounter]._ObsticalsSet[lRandom]._obsticals[i];
                    _CurrentObs[i].renderer.enabled = true;
                    _CurrentObs[i].collider.enabled = true;
                }
               
                // The counter stops at the final index, so later calls place the last level again.
                mCounter = Mathf.Min(mCounter + 1, _Level.Length - 1);
            }
            else
            {
                // Only reached with no levels: there is nothing to place.
                mCounter = _Level.Length - 1;
            }

    }

    public void MakeUnchild()
    {
        for (int i = 0; i < mCurrentLength; i++)
        {
            _CurrentObs[i].parent = null;
            _CurrentObs[i].renderer.enabled = false;
            _CurrentObs[i].collider.enabled = false;
        }
    }
}
