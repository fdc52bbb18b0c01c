// Stand-in for the MB particle system (MBAnchor, MBEmitter, MBEvent, MBParticle, MBParticleSystem).
// Its enums and MBEventHandler are in src/. An emitter emits one particle a Play, passes its birth
// event to its handlers and prints the particle as they left it.
using UnityEngine;

public class MBParticleSystem
{
    public float DeltaTime { get { return Time.deltaTime; } }
}

public class MBParticle
{
    public Color Color = Color.white;
    public Vector3 Scale = Vector3.one;
    public MBParticleSystem ParticleSystem;
}

public class MBEvent
{
    public MBParticle Particle;
}

public class MBEmitter : MonoBehaviour
{
    public MBEventHandler OnParticleBirth;

    public Vector3 Position
    {
        get { return transform.position; }
        set { transform.position = value; }
    }

    public void Play()
    {
        MBParticle particle = new MBParticle { ParticleSystem = new MBParticleSystem() };
        if (OnParticleBirth != null)
            OnParticleBirth(new MBEvent { Particle = particle });
        Debug.Log("MBEmitter " + name + " emits a particle at " + Position + ", colour " + particle.Color + ", scale " + particle.Scale);
    }
}

// Spawns copies of its emitter template.
public class MBAnchor : MonoBehaviour
{
    public MBEmitter Emitter;

    public MBEmitter Spawn()
    {
        return Emitter ? (MBEmitter)Instantiate(Emitter) : null;
    }
}
