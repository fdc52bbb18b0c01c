/// General information.
/// <summary>
/// Defines the orientation in which the particles should be 
/// billboarded.
/// </summary>
public enum MBBillboard {
	/// <summary>
	/// The particles are billboarded so that they always face the camera.
	/// </summary>
	Billboard,
	/// <summary>
	/// Only use the x and y axis, ignoring the z axis of the camera.
	/// Done to easen up the life of people using the 2D representation.
	/// </summary>
	Horizontal2D,
	/// <summary>
	/// The particles are billboarded so that they always face the camera,
	/// but only if the camera is orthographic.
	/// If the camera is perspective, face downwards.
	/// </summary>
	Vertical2D,
}
