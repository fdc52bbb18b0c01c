/// <summary>
/// Defines why a particle died.
/// </summary>
public enum MBDeathReason {
	/// <summary>
	/// The cause recorded when a particle dies; values are implicit ordinals.
	/// </summary>
	Age,
	Size,
	Color,
	Zone,
	User
}
