using System;

/// Playback mode.
/// <summary>
/// Defines the general method a particle may use to read its image sequence.
/// </summary>
public enum MBImageAnimationMode {
	/// <summary>Read the sequence in order.</summary>
	InOrder,
	/// <summary>Read the image sequence at random.</summary>
	Random
}
