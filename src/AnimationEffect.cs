using UnityEngine;

/// <summary>
/// Pulses a transform between two scales.
/// </summary>
public class AnimationEffect : MonoBehaviour {
	public Transform _Object;
	public Vector3 _IntialScale;
	public Vector3 _FInalScale;
	public float _Delay;
	private Vector3 mCurrentScale;

	void Start () {
		mCurrentScale = _IntialScale;
	}
	void Update () {
		_Object.localScale = Vector3.MoveTowards(_Object.localScale, mCurrentScale, 20 * 0.01f * Time.deltaTime);

		// Flips the target once the scale reaches it, so it pulses between the two scales.
		if (_Object.localScale == mCurrentScale)
		{
         
         if (mCurrentScale == _IntialScale)
			mCurrentScale = _FInalScale;
		   else
		   mCurrentScale = _IntialScale;
		}
	}
}
