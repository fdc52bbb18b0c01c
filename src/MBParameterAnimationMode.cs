/// <summary>
/// Sets whether a parameter's callback getter is absent, optional or required.
/// </summary>
public enum MBParameterAnimationMode {
	/// <summary>Parameter has no override and is not part of event stream.</summary>
	None,
	/// <summary>Optional callback getter.</summary>
	Optional,
	/// <summary>Required callback getter.</summary>
	Mandatory
}
