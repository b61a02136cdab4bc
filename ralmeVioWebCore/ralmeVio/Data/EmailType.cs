/*
 * Kinds of email address; NotKnown comes first and is the default.
 */
namespace ralmeVio.Data
{
    public enum EmailType
    {
        NotKnown,
        Personal,
        Work,
        Other
    }
}
