/*
 * Holds an empty public class in the library's root namespace.
 */
namespace HitsujiClockLibrary
{
    public class LibraryPlaceholder
    {
    }
}
