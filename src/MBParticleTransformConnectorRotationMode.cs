/// Internal rotation mode.
/// <summary>
/// Defines how an angle should be calculated from an axis define via
/// <see cref="MBParticleTransformConnector.RotationLocalAxis"/> or
/// <see cref="MBParticleTransformConnector.RotationWorlAxis"/>.
/// </summary>
public enum MBParticleTransformConnectorRotationMode {
	/// <summary>The angle is defined manually.</summary>
	None,
	/// <summary>The angle is the one between the Up direction and the velocity heading.</summary>
	ByVelocity,
	/// <summary>The angle is the one between the Up direction and the actual velocity.</summary>
	ByHeading
}
