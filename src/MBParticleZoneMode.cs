/// Mode enumeration.
/// <summary>
/// Defines the way a particle should react to being crossed by the boundary
/// of its emitter.
/// </summary>
public enum MBParticleZoneMode {
	/// <summary>Attract the particle back to the reference.</summary>
	Attract,
	/// <summary>Reflect the last position axii's velocity in the reference.</summary>
	Reflect,
	/// <summary>Freeze the particle were it currently is.</summary>
	Freeze,
	/// <summary>Will kill the particle when reaching the zone, unless emitter registers for events only (in this case, it just triggers and emits an event, but still applies velocity).</summary>
	/// <remarks>Will kill the particle whenever crossing the zone unless event is registered.</remarks>
	Kill,
	/// <summary>The particle emits a message through the emitter, but is not modified up until it is killed by the event.</summary>
	EventsOnly
}
