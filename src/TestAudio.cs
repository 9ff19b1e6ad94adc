/*
 * Gives public methods that play the assigned Sound at Target's current position through
 * AudioController, each building the properties from the unscale argument plus fixed Three and
 * Loop flags, and passes pause state on to the same controller.
 */
#pragma warning disable 0219

/*
  Script to debug effect.
*/

using UnityEngine;

public class TestAudio : MonoBehaviour
{
    public AudioClip Sound;
    public Transform Target;
    
    public void Play3DSound(bool unscale)
    {
        // With unscale true the flags are Unscale | Three, otherwise None | Three; Target must be
        // assigned before calling.
        AudioController.PlaySoundAtPosition(this.Sound, this.Target.position, (unscale ? AudioPlayProperties.Unscale : AudioPlayProperties.None) | AudioPlayProperties.Three, 1.0f, -1.0f);        
    }
    
    public void Play2DSound(bool unscale)
    {
        // Same call as Play3DSound but without the Three flag; Target's position is still passed.
        AudioController.PlaySoundAtPosition(this.Sound, this.Target.position, unscale ? AudioPlayProperties.Unscale : AudioPlayProperties.None, 1.0f, -1.0f);        
    }
    
    public void Play3DLoopSound(bool unscale)
    {
        // Adds Loop to the 3D flags and passes 10.0f rather than -1.0f as the last argument.
        AudioController.PlaySoundAtPosition(
            this.Sound, 
            this.Target.position, 
            (unscale ? AudioPlayProperties.Unscale : AudioPlayProperties.None) | AudioPlayProperties.Three | AudioPlayProperties.Loop, 
            1.0f, 10.0f);        
    }
    
    public void Play2DLoopSound(bool unscale)
    {        
        AudioController.PlaySoundAtPosition(
            this.Sound, 
            this.Target.position, 
            (unscale ? AudioPlayProperties.Unscale : AudioPlayProperties.None) | AudioPlayProperties.Loop, 
            1.0f, 10.0f);        
    }

    public void Pause(bool state)
    {
        // Forwards the state directly; this class keeps no pause state of its own.
        AudioController.Pause(state);
    }
}
