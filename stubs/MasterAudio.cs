// Stand-in for the Master Audio asset: the two volumes that src/ sets, and PlaySound, which
// prints the sound's name instead of playing it.
public class MasterAudio
{
    public static float PlaylistMasterVolume;
    public static float MasterVolumeLevel;

    public static void PlaySound(string sound)
    {
        UnityEngine.Debug.Log("Playing sound " + sound);
    }
}
