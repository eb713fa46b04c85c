/*
 * Holds a static boolean flag in cliext, initialized to true.
 */
namespace cliext
{
    internal struct TrueFlag
    {
        public static bool value = true;
    }
}
