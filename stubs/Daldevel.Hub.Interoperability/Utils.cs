// Replacement of Daldevel.Utils: only the IsEmpty() that the CLI calls.
namespace Daldevel.Utils
{
    /// <summary>
    /// Helpers on arrays.
    /// </summary>
    public static class ArrayExtensions
    {
        /// <summary>
        /// True for a null array or one with no items.
        /// </summary>
        public static bool IsEmpty<T>(this T[] array)
        {
            return array == null || array.Length == 0;
        }
    }
}
