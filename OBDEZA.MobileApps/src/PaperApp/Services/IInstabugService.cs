/*
 * Wraps the Instabug bug-reporting SDK. Init takes the API key, and the other calls configure
 * attachment types, prompt options, the intro message and user attributes.
 */
namespace OBDEZA.MobileApps.PaperApp.Services
{
    public interface IInstabugService
    {
        void Init(string apiKey);
        void SetAttachmentTypesEnabled(bool initialScreenShot, bool extraScreenShot, bool galleryImage, bool voiceNote, bool screenRecording);
        void SetUserAttribute(string key, string value);
        void SetPromptOptionsEnabledWithBug(bool bugReportEnabled, bool feedbackEnabled, bool chatEnabled);
        void EnableIntroMessage(bool enable);
    }
}
