/*
 * Particle event handlers that recolour a particle red or white, or enlarge it, each acting on the
 * particle carried by the MBEvent.
 */
using UnityEngine;


public class EditorEvents : MonoBehaviour
{
	public void ColorParticleRed(MBEvent e)
	{
		e.Particle.Color = Color.red;
	}
	
	public void ColorParticleWhite(MBEvent e)
	{
		e.Particle.Color = Color.white;
	}
	
	public void Grow(MBEvent e)
	{
		// Growth is scaled by the particle system's delta time, so each axis gains 2 units per
		// second of that time.
		float f = 2.0f * e.Particle.ParticleSystem.DeltaTime;
		e.Particle.Scale += new Vector3(f, f, f);
	}
}
