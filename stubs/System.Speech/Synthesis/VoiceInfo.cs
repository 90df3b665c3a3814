// Stand-in for System.Speech (Mono has none): one espeak-ng voice, named by its display name,
// selected by its language id.
namespace System.Speech.Synthesis
{
    public class VoiceInfo
    {
        internal VoiceInfo(string id, string name)
        {
            Id = id;
            Name = name;
        }

        public string Id { get; private set; }

        public string Name { get; private set; }
    }

    public class InstalledVoice
    {
        internal InstalledVoice(VoiceInfo voiceInfo)
        {
            VoiceInfo = voiceInfo;
        }

        public VoiceInfo VoiceInfo { get; private set; }
    }
}
