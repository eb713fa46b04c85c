/*
 * Declares five empty classes and an adapter that only stores a given IComparer.
 */
namespace cliext
{
	class ReservedOne
	{
	}
	class ReservedTwo
	{
	}
	class ReservedThree
	{
	}
	class ReservedFour
	{
	}
	class ReservedFive
	{
	}
	class ComparerAdapter
	{
		internal System.Collections.IComparer _Mycomp;
		public ComparerAdapter(System.Collections.IComparer _Comp)
		{
			_Mycomp = _Comp;
		}

		}

}
