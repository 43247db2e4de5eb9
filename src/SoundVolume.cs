/// <summary>
/// Music and effect volumes and mute, applied by SoundController every frame.
/// </summary>
[System.Serializable]
public class SoundVolume {
	public float BGM = 1.0f;
	public float SE = 1.0f;
	public bool Mute = false;
}
