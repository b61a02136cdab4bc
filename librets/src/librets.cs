/*
 * Declares an empty librets class in the librets namespace.
 */
namespace librets {
public class librets {
}
}
