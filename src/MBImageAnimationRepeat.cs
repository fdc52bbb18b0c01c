/// Playback repeat.
/// <summary>
/// Defines the behavior of the image animation when it has ended a cycle.
/// </summary>
public enum MBImageAnimationRepeat {
	/// <summary>Play the sequence only once, then end.</summary>
	Once,
	/// <summary>Play the sequence and loop from start.</summary>
	Loop,
	/// <summary>Play the sequence forward then backward, indefinitely.</summary>
	PingPong
}
