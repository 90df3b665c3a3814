// Stand-in for System.Speech's SpeechSynthesizer (Mono has none): the speech itself is made by
// Debian's espeak-ng, and its 16-bit mono wave is converted here into the format asked for.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Speech.AudioFormat;

namespace System.Speech.Synthesis
{
    public class SpeechSynthesizer : IDisposable
    {
        string voiceId;
        string waveFile;
        SpeechAudioFormatInfo waveFormat;

        public int Volume { get; set; } = 100;

        /// <summary>-10 (slowest) to 10 (fastest), 0 is the normal rate.</summary>
        public int Rate { get; set; }

        public SynthesizerState State { get; private set; }

        /// <summary>The voices `espeak-ng --voices` lists: language id and display name.</summary>
        public ReadOnlyCollection<InstalledVoice> GetInstalledVoices()
        {
            var voices = new List<InstalledVoice>();
            string[] lines = RunEspeak("--voices").Split('\n');
            for (int i = 1; i < lines.Length; i++)
            {
                string[] cols = lines[i].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (cols.Length >= 4)
                    voices.Add(new InstalledVoice(new VoiceInfo(cols[1], cols[3].Replace('_', ' '))));
            }
            return voices.AsReadOnly();
        }

        /// <summary>Picks the installed voice with this display name.</summary>
        public void SelectVoice(string name)
        {
            // A name that matches no installed voice leaves the previously chosen voice in place
            // without any error, whereas the System.Speech SelectVoice throws an
            // ArgumentException.
            foreach (InstalledVoice voice in GetInstalledVoices())
                if (voice.VoiceInfo.Name == name)
                    voiceId = voice.VoiceInfo.Id;
        }

        public void SetOutputToWaveFile(string path, SpeechAudioFormatInfo formatInfo)
        {
            waveFile = path;
            waveFormat = formatInfo;
        }

        public void SetOutputToDefaultAudioDevice()
        {
            waveFile = null;
            waveFormat = null;
        }

        public void Speak(string text)
        {
            State = SynthesizerState.Speaking;
            try
            {
                string args = "-a " + Math.Max(0, Math.Min(100, Volume)) * 2 + " -s " + (175 + Rate * 15);
                if (voiceId != null)
                    args += " -v " + voiceId;
                if (waveFile == null)
                {
                    RunEspeak(args, text);
                    return;
                }
                string raw = Path.GetTempFileName();
                try
                {
                    RunEspeak(args + " -w \"" + raw + "\"", text);
                    WriteConverted(raw, waveFile, waveFormat);
                }
                finally
                {
                    File.Delete(raw);
                }
            }
            finally
            {
                State = SynthesizerState.Ready;
            }
        }

        /// <summary>
        /// Dispose does nothing in this stub, so the synthesizer can still be used afterwards,
        /// whereas the System.Speech SpeechSynthesizer releases its resources when disposed.
        /// </summary>
        public void Dispose()
        {
        }

        static string RunEspeak(string args, string text = null)
        {
            var info = new ProcessStartInfo("espeak-ng", args + (text == null ? "" : " --stdin"))
            {
                UseShellExecute = false,
                RedirectStandardInput = text != null,
                RedirectStandardOutput = true
            };
            using (Process p = Process.Start(info))
            {
                if (text != null)
                {
                    p.StandardInput.Write(text);
                    p.StandardInput.Close();
                }
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        /// <summary>Resamples espeak-ng's 16-bit PCM wave (linear interpolation) into the asked format.</summary>
        static void WriteConverted(string source, string target, SpeechAudioFormatInfo format)
        {
            short[] samples;
            int sourceRate;
            using (var reader = new BinaryReader(File.OpenRead(source)))
            {
                reader.ReadBytes(12);
                sourceRate = 22050;
                samples = new short[0];
                while (reader.BaseStream.Position + 8 <= reader.BaseStream.Length)
                {
                    string id = new string(reader.ReadChars(4));
                    int size = reader.ReadInt32();
                    if (id == "fmt ")
                    {
                        byte[] fmt = reader.ReadBytes(size);
                        sourceRate = BitConverter.ToInt32(fmt, 4);
                    }
                    else if (id == "data")
                    {
                        size = (int)Math.Min(size, reader.BaseStream.Length - reader.BaseStream.Position);
                        samples = new short[size / 2];
                        for (int i = 0; i < samples.Length; i++)
                            samples[i] = reader.ReadInt16();
                        break;
                    }
                    else
                        reader.ReadBytes(size);
                }
            }
            int count = (int)((long)samples.Length * format.SamplesPerSecond / sourceRate);
            int bytesPerSample = format.BitsPerSample / 8;
            int blockAlign = bytesPerSample * format.ChannelCount;
            using (var writer = new BinaryWriter(File.Create(target)))
            {
                writer.Write("RIFF".ToCharArray());
                writer.Write(36 + count * blockAlign);
                writer.Write("WAVEfmt ".ToCharArray());
                writer.Write(16);
                writer.Write((short)1);
                writer.Write((short)format.ChannelCount);
                writer.Write(format.SamplesPerSecond);
                writer.Write(format.SamplesPerSecond * blockAlign);
                writer.Write((short)blockAlign);
                writer.Write((short)format.BitsPerSample);
                writer.Write("data".ToCharArray());
                writer.Write(count * blockAlign);
                for (int i = 0; i < count; i++)
                {
                    double pos = (double)i * sourceRate / format.SamplesPerSecond;
                    int j = (int)pos;
                    double next = j + 1 < samples.Length ? samples[j + 1] : samples[j];
                    double value = samples[j] + (next - samples[j]) * (pos - j);
                    for (int c = 0; c < format.ChannelCount; c++)
                    {
                        if (bytesPerSample == 1)
                            writer.Write((byte)(value / 256 + 128));
                        else
                            writer.Write((short)value);
                    }
                }
            }
        }
    }
}
