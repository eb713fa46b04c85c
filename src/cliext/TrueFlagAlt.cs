/*
 * Holds a second static boolean flag in cliext, also initialized to true.
 */
namespace cliext
{
    internal struct TrueFlagAlt
    {
        public static bool value = true;
    }
}
