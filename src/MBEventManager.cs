/// <summary>
/// Defines the way a event happens inside the MBITwise Engine. Can be either
/// originate from a MBParticleSystem, a MBEmitter, etc.
/// </summary>
public enum MBEventType {
	/// <summary>An event emitted when a particle is born.</summary>
	ParticleBirth	= 1,
	/// <summary>An event emitted when a particle dies.</summary>
	ParticleDeath	= 2,
	/// <summary>An update event for MBParameters' callbacks.</summary>
	ParameterCallback = 10,
	/// <summary>An event emitted when an emitter was about to stop, but still had particles alive.</summary>
	EmitterStops = 21
}

/// <summary>Represents a MBEvent delegate, callback style.</summary>
public delegate void MBEventHandler(MBEvent e);
