/*
 * Speaks the text of "<first argument>.txt" into "<first argument>.wav".
 */
using System;
using System.Speech.AudioFormat;
using System.Speech.Synthesis;
using System.IO;


namespace SpeechTest
{
    class Program
    {
        static void Main(string[] args)
        {
            var sampleName = args[0];
            Console.WriteLine(args[0]);
            var text = File.ReadAllText(sampleName + ".txt");
            using var speaker = new SpeechSynthesizer();

            // Any second argument, whatever its value, picks a fixed installed voice.
            if (args.Length > 1)
            {
                speaker.SelectVoice("Microsoft Haruka Desktop");
                // Rate runs from -10 to 10 with 0 as the default, so -4 slows speech.
                speaker.Rate = -4;
            }

            // Output is 11025 samples per second, 16-bit, one channel.
            var format = new SpeechAudioFormatInfo(11025, AudioBitsPerSample.Sixteen, AudioChannel.Mono);
            speaker.SetOutputToWaveFile(sampleName + ".wav", format);
            speaker.Speak(text);
        }
    }
}
