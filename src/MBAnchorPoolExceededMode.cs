using System;

/// Pool exceeded mode.
/// <summary>
/// Defines how <see cref="MBAnchor"/> should behave when its pool is depleted.
/// </summary>
[Serializable]
public enum MBAnchorPoolExceededMode {
	/// <summary>Simply ignore the excededing particle.</summary>
	Ignore,
	/// <summary>Stop the emitter from emitting more particle on this anchor.</summary>
	StopSpawning,
	/// <summary>
	/// Reuse an existing particle.
	/// This kills the particles with shortest life expectancy (based on Age).
	/// </summary>
	Reuse
}
