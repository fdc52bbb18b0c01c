/// Operator.
/// <summary>
/// Defines the linear operator to be applied to a connector of a 
/// <see cref="MBParticleMathOperator"/>.
/// </summary>
public enum MBParticleMathOperatorOp {
	/// <summary>Add the value to the base (base + value).</summary>
	Add,
	/// <summary>Multiply the base with the value (base * value).</summary>
	Multiply,
	/// <summary>
	/// Apply a sine function to the value A to obtain an offset for
	/// the base, the period of the sine wave is taken form value B.
	/// </summary>
	/// <remarks>
	/// Note : this operator needs to allocate two connectors. The second
	/// one is used as a sine wave period. You need to call AddConnector to
	/// add up another connector that will act as an auto-allocated period.
	/// </remarks>
	SineWave
}
