/*
 * Declares ContactDetailsViewModel, an empty class with no members.
 */
namespace Basket.Types
{
    public class ContactDetailsViewModel
    {
    }
}
