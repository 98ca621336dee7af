// Stands in for System.Speech, Windows only: espeak-ng speaks; sox sets the format at Dispose.
using System.Diagnostics;

namespace System.Speech.AudioFormat
{
    public enum AudioBitsPerSample { Sixteen = 16 }
    public enum AudioChannel { Mono = 1 }

    public record SpeechAudioFormatInfo(int SampleRate, AudioBitsPerSample Bits, AudioChannel Channels);
}

namespace System.Speech.Synthesis
{
    public class SpeechSynthesizer : IDisposable
    {
        string voice = "en", path;
        AudioFormat.SpeechAudioFormatInfo format;

        // -10 to 10: a third to three times espeak-ng's 175 words a minute.
        public int Rate { get; set; }

        public void SelectVoice(string name)
        {
            // Only this one name is accepted, mapped to espeak-ng's "ja" voice; any other name
            // throws, whereas System.Speech accepts any installed, enabled voice.
            voice = name == "Microsoft Haruka Desktop" ? "ja" : throw new ArgumentException(name);
        }

        public void SetOutputToWaveFile(string path, AudioFormat.SpeechAudioFormatInfo format)
        {
            (this.path, this.format) = (path, format);
        }

        public void Speak(string text)
        {
            Process.Start("espeak-ng", ["-v", voice, "-s", $"{175 * Math.Pow(3, Rate / 10.0):0}",
                "-w", path + "~.wav", "--", text]).WaitForExit();
        }

        public void Dispose()
        {
            var temp = path + "~.wav";
            Process.Start("sox", [temp, "-r", $"{format.SampleRate}", "-b", $"{format.Bits:D}",
                "-c", $"{format.Channels:D}", path]).WaitForExit();
            IO.File.Delete(temp);
        }
    }
}
