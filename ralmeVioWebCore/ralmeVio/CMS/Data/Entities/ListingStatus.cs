/*
 * States a listing can be in: active, closed or under contract.
 */
namespace ralmeVio.CMS.Data.Entities
{
    public enum ListingStatus
    {
        Active,
        Closed,
        UnderContract
    }
}
