// Stand-in for Visual C++'s STL/CLR assembly (Microsoft.VisualC.STLCLR), which no registry serves:
// only the delegate and the pair member that src/cliext/impl/MapComparer.cs uses.
namespace Microsoft.VisualC.StlClr
{
    public delegate TResult BinaryDelegate<TArg1, TArg2, TResult>(TArg1 left, TArg2 right);

    public class GenericPair<TValue1, TValue2>
    {
        public TValue1 first;
    }
}
