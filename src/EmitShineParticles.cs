using UnityEngine;

/// <summary>
/// The shine that marks a choice or a finished step.
/// </summary>
public class EmitShineParticles : MonoBehaviour {

	public static EmitShineParticles Instance;
	public ParticleEmitter shineParticles;

	void Awake () 
	{
		Instance = this;
	}

	public void EmitTheParticles()
	{
		shineParticles.Emit();
	}
}
