/// Coloration mode.
/// <summary>
/// Defines how the fixed core color is biased over the effect.
/// </summary>
public enum MBFixedColorMode {
	/// <summary>
	/// The color of each particle is independent of the ones of other particles.
	/// The gradient keys define the bias.
	/// </summary>
	Fixed,
	/// <summary>
	/// The color of each particle is independent of the ones of other particles.
	/// The gradient keys define the bias.
	/// </summary>
	GradientKeyRandom,
	/// <summary>
	/// The color of each particle is independent of the ones of other particles.
	/// The entire gradient defines the bias.
	/// </summary>
	GradientRandom,
	/// <summary>
	/// The color of each particle is biased with their life expectancy, so that
	/// their life is the age-property of the gradient.
	/// </summary>
	Timeline,
	/// <summary>
	/// The color of each particle is biased with their life expectancy, so that
	/// their life is the age-property of the gradient. Only gradient keys are taken in account.
	/// </summary>
	TimelineKeys
}
