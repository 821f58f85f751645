/*
 * Declares SendingContactAreaViewModel, an empty class with no members.
 */
namespace Basket.Types
{
    public class SendingContactAreaViewModel
    {
    }
}
