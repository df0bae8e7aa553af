using System;
using System.IO;
using System.Media;

namespace GALRETRA.UI.Utility
{
    public enum BeepType
    {
        Default,
        Success,
        Error,
        Information
    }

    public static class BeepUtility
    {
        /// <summary>
        /// Plays the Windows sound that goes with the kind of message.
        /// </summary>
        public static void Beep(BeepType beepType)
        {
            switch (beepType)
            {
                case BeepType.Success:
                    SystemSounds.Exclamation.Play();
                    break;
                case BeepType.Error:
                    SystemSounds.Hand.Play();
                    break;
                case BeepType.Information:
                    SystemSounds.Asterisk.Play();
                    break;
                default:
                    SystemSounds.Beep.Play();
                    break;
            }
        }
    }

    /// <summary>
    /// 声音提醒类型
    /// </summary>
    public enum VoiceType
    {
        OnlySuccessFailtip_Deal = 0
    }

    public enum WavType
    {
        Order,
        Approval
    }

    /// <summary>
    /// Voice alerts: Play plays Wav\&lt;WavType&gt;.wav under the program folder, while Enable is
    /// on (the user's voice alert setting).
    /// </summary>
    public static class WavHelper
    {
        public static bool Enable { get; set; }

        public static VoiceType VoiceType { get; set; }

        public static void Play(WavType wavType)
        {
            if (!Enable)
            {
                return;
            }
            var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Wav", wavType + ".wav");
            if (File.Exists(file))
            {
                // Play returns at once and plays on its own thread.
                new SoundPlayer(file).Play();
            }
        }
    }
}
