/// Timing mode.
/// <summary>
/// Defines how the playback speed is calculated.
/// </summary>
public enum MBImageAnimationTimingMode {
	/// <summary>The playback speed is defined in frames per second.</summary>
	FramesPerSecond,
	/// <summary>The playback speed is defined in frames to play for a given interval.</summary>
	FramesPerDuration
}
