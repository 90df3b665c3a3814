// Stand-in for System.Speech (Mono has none): the PCM format speech is written to a wave file in.
namespace System.Speech.AudioFormat
{
    public class SpeechAudioFormatInfo
    {
        public SpeechAudioFormatInfo(int samplesPerSecond, AudioBitsPerSample bitsPerSample, AudioChannel channel)
        {
            SamplesPerSecond = samplesPerSecond;
            BitsPerSample = (int)bitsPerSample;
            ChannelCount = (int)channel;
        }

        public int SamplesPerSecond { get; private set; }

        public int BitsPerSample { get; private set; }

        public int ChannelCount { get; private set; }
    }
}
