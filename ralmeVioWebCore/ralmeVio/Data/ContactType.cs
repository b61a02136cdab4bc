/*
 * Kinds of contact; Unknown comes first, so it is the default value.
 */
namespace ralmeVio.Data
{
    public enum ContactType
    {
        Unknown,
        Buyer,
        Seller,
        Renter,
        Landlord,
        Investor
    }
}
