/*
 * Background worker whose only addition is a settable IsInternal flag, which Search's worker
 * copies from its query and reads back on completion.
 */
using Connect.Shared.ResourcesAndLocale;

namespace Connect.Client.ContentServiceClient
{
    internal class BackgroundWorkerEx : LocaleAwareBackgroundWorker
    {
        public BackgroundWorkerEx()
            : base()
        {
        }

        public bool IsInternal { get; set; }
    }
}
