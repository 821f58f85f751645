/*
 * Declares TenantHeaderViewModel, an empty class with no members.
 */
namespace Basket.Types
{
    public class TenantHeaderViewModel
    {
    }
}
