/*
 * Kinds of contact activity; Unknown comes first and is the default value.
 */
namespace ralmeVio.Data
{
    public enum ContactActivityType
    {
        Unknown,
        Call,
        Email,
        Meeting,
        Showing,
        Note
    }
}
