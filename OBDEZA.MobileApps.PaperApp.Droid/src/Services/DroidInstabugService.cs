/*
 * Keeps the bug-reporting choices the core makes. The key, the intro-message flag and the user
 * attributes are held in properties. The attachment and prompt choices are only traced to the log.
 */
using System.Collections.Generic;
using OBDEZA.MobileApps.PaperApp.Services;
using OBDEZA.MobileApps.Utilities.Diagnostics;

namespace OBDEZA.MobileApps.PaperApp.Droid.Services
{
    /// <summary>
    /// Bug-report set-up. The reporting SDK is not part of this build, so the settings the core
    /// chooses are kept here and written to the log.
    /// </summary>
    public class DroidInstabugService : IInstabugService
    {
        /// <summary>
        /// Exposed through the read-only UserAttributes view; only SetUserAttribute changes it.
        /// </summary>
        private readonly Dictionary<string, string> _userAttributes = new Dictionary<string, string>();

        public string ApiKey { get; private set; }

        public bool IntroMessageEnabled { get; private set; }

        public IReadOnlyDictionary<string, string> UserAttributes => _userAttributes;

        public void Init(string apiKey)
        {
            ApiKey = apiKey;
            // Only a fixed trace line is logged; the key itself is not written to the log.
            Logger.Trace("Bug reporting initialised");
        }

        public void SetAttachmentTypesEnabled(bool initialScreenShot, bool extraScreenShot, bool galleryImage, bool voiceNote, bool screenRecording)
        {
            Logger.Trace($"Bug reporting attachments: screenshot {initialScreenShot}, extra screenshot {extraScreenShot}, gallery {galleryImage}, voice {voiceNote}, recording {screenRecording}");
        }

        public void SetUserAttribute(string key, string value)
        {
            // The indexer adds or overwrites, so a repeated key replaces the earlier value instead
            // of throwing.
            _userAttributes[key] = value;
        }

        public void SetPromptOptionsEnabledWithBug(bool bugReportEnabled, bool feedbackEnabled, bool chatEnabled)
        {
            Logger.Trace($"Bug reporting prompts: bug {bugReportEnabled}, feedback {feedbackEnabled}, chat {chatEnabled}");
        }

        public void EnableIntroMessage(bool enable)
        {
            IntroMessageEnabled = enable;
        }
    }
}
