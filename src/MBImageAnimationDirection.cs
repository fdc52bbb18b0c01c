/// Playback direction.
/// <summary>
/// Defines the direction a particle may use to read its image sequence.
/// </summary>
public enum MBImageAnimationDirection : int {
	/// <summary>Read the sequence from the beginning to the end.</summary>
	Forward		= +1,
	/// <summary>Read the sequence starting at the end and going towards the beginning.</summary>
	Backward	= -1
}
