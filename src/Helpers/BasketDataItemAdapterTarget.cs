/*
 * Selects whether item data is prepared for a PDF or for an e-mail.
 */
namespace DocumentCreation.Helpers
{
    public enum BasketDataItemAdapterTarget
    {
        Pdf, Email
    }
}
