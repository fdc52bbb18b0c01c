using System;

/// Gizmo display options.
/// <summary>
/// Options to control what gizmos are displayed in the scene and which are not.
/// </summary>
[Flags]
public enum MBGizmoFlags {
	/// <summary>Show no gizmos.</summary>
	None				= 0,
	/// <summary>Show gizmos attached to <see cref="MBParticleSystem"/>.</summary>
	MBParticleSystem	= 1,
	/// <summary>Show gizmos attached to <see cref="MBAnchor"/>.</summary>
	MBAnchor			= 2,
	/// <summary>Show gizmos attached to <see cref="MBEmitter"/>.</summary>
	MBEmitter			= 4,
	/// <summary>Show gizmos attached to <see cref="MBParameter"/>.</summary>
	MBParameter			= 8,
	/// <summary>Show all gizmos but the ones attached to parameters.</summary>
	AllExceptParameters	= MBParticleSystem | MBAnchor | MBEmitter
}
