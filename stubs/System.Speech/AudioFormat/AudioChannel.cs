// Stand-in for System.Speech (Mono has none): the channel counts a wave file can be written with.
namespace System.Speech.AudioFormat
{
    public enum AudioChannel
    {
        Mono = 1,
        Stereo = 2
    }
}
