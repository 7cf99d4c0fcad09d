namespace OBDEZA.MobileApps.PaperApp.Helpers
{
    /// <summary>
    /// The store receipt of the app. Android's store has no app-wide receipt (each purchase is
    /// verified on its own), so there is none to hand over.
    /// </summary>
    public class InAppPurchaseData : IInAppPurchaseData
    {
        public string Base64Receipt => null;
    }
}
