/*
 * Declares an empty abstract base with a protected constructor, for derived segment types.
 */
namespace Dorvenix.CoreLib
{
    public abstract class CourseSegment
    {
        protected CourseSegment()
        {
        }
    }
}
