/// <summary>
/// Holds a mute flag and three volume levels, and Init resets all four to their defaults.
/// </summary>
public class SoundVolume
{
	public bool Mute;
	public float BGM = 1f;
	public float Voice = 1f;
	public float SE = 1f;

	public void Init()
	{
		BGM = 1f;
		Voice = 1f;
		SE = 1f;
		Mute = false;
	}
}
