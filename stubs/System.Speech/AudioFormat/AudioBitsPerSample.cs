// Stand-in for System.Speech (Mono has none): the sample sizes a wave file can be written with.
namespace System.Speech.AudioFormat
{
    public enum AudioBitsPerSample
    {
        Eight = 8,
        Sixteen = 16
    }
}
