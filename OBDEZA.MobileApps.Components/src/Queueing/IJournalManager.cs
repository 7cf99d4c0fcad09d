using System.Threading.Tasks;
using OBDEZA.MobileApps.Components.Queueing.Monitoring;

namespace OBDEZA.MobileApps.Components.Queueing
{
    /// <summary>
    /// A persistent first-in first-out journal per journal type and tracking partner.
    /// </summary>
    public interface IJournalManager
    {
        /// <summary>The oldest entry, left in the journal; null when there is none to send.</summary>
        Task<TJournalModel> Peek<TJournalModel>(JournalType journalType, string trackingPartner) where TJournalModel : class, IJournalModel;

        /// <summary>Removes an entry once it has been handled.</summary>
        Task DequeueConfirmation(IJournalModel journalModel, string queueName = null);

        Task Enqueue(IJournalModel journalModel, string trackingPartner);
    }
}
