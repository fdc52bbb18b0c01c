/// Orientation mode.
/// <summary>
/// Defines the way a particle needs to project its sprite geometry onto the 
/// viewport.
/// </summary>
public enum MBOrientationMode {
	/// <summary>
	/// A particle will orient itself towards the its direction.
	/// Check the <see cref="MBParticle.Velocity"/> member.
	/// </summary>
	ByVelocity,
	/// <summary>
	/// A particle will orient itself following its heading axis (VelocityHeading property).
	/// The heading axis works as a model/sprite forward direction. To orient a particle
	/// with its heading, the system applies two rotations : one that executes on its model
	/// (from local Z towards local X in the plane [XZ]) and one that applies the result to
	/// the sub-renderer plane (rotation of the vector ([1, 0, 0]) with following axis and angle:
	/// axis = cross(particle.Velocity, <see cref="MBParticleSystem.DefaultDirection"/>),
	/// angle = angle(particle.Velocity, <see cref="MBParticleSystem.DefaultDirection"/>) ).
	/// </summary>
	ByHeading,
	/// <summary>
	/// The particle's sprite geometry turns the same way as the particle system it
	/// originates from. Note : in MBIT, the particle orientation is defined by its
	/// model's geometry (a sprite). For this reason, this orientation mode has no
	/// effect when <see cref="MBParticleSystem.IsUseVisibleMesh"/> is true.
	/// </summary>
	Turn
}
