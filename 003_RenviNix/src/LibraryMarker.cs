/*
 * Declares an empty public class in the RenviNix namespace.
 */
namespace RenviNix
{
    public class LibraryMarker
    {
    }
}
