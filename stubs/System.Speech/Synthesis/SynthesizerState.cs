// Stand-in for System.Speech (Mono has none): what the synthesizer is doing.
namespace System.Speech.Synthesis
{
    public enum SynthesizerState
    {
        Ready,
        Speaking,
        Paused
    }
}
