using System.Threading.Tasks;
using OBDEZA.MobileApps.Utilities.Diagnostics;

namespace OBDEZA.MobileApps.Utilities
{
    public static class TaskExtensions
    {
        /// <summary>
        /// Lets a task run on without awaiting it. A fault is logged instead of being lost as an
        /// unobserved exception.
        /// </summary>
        public static void Forget(this Task task)
        {
            if (task == null)
            {
                return;
            }

            task.ContinueWith(t => Logger.Error(t.Exception?.GetBaseException(), "Forgotten task failed"),
                TaskContinuationOptions.OnlyOnFaulted | TaskContinuationOptions.ExecuteSynchronously);
        }
    }
}
