/*
 * Orders a map of string keys to Windows Forms controls. It holds a string predicate, comp, and
 * derives from it a pair comparison that looks only at each pair's key. Both constructors set
 * _Multi to false.
 */
namespace cliext.impl
{
    using Microsoft.VisualC.StlClr;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    internal class MapComparer
    {
        internal Microsoft.VisualC.StlClr.BinaryDelegate<string, string, bool> comp;
        internal bool _Multi;

        /// <summary>
        /// The bool is marshaled as one byte, and the Control values are ignored, so pairs with
        /// equal keys compare alike.
        /// </summary>
        [return:MarshalAs(UnmanagedType.U1)]
        internal bool _Value_compare(GenericPair<string, Control> _Left, GenericPair<string, Control> _Right)
        {
            return this.comp(_Left.first, _Right.first);
        }

        public static void unmake_value(ref GenericPair<string, Control> _Val)
        {
        }

        public MapComparer(BinaryDelegate<string, string, bool> _Pred)
        {
            this.comp = _Pred;
            this._Multi = false;
        }

        public MapComparer()
        {
            // Falls back to Module1.lessOrdinal as the key comparison when no predicate is supplied.
            this.comp = new BinaryDelegate<string, string, bool>(Module1.lessOrdinal);
            this._Multi = false;
        }

        public BinaryDelegate<string, string, bool> key_comp()
        {
            return this.comp;
        }

        public static string get_key(ref GenericPair<string, Control> _Val)
        {
            return _Val.first;
        }

        /// <summary>
        /// Each call returns a new delegate bound to this instance, so a later change to comp still
        /// applies through it.
        /// </summary>
        public BinaryDelegate<GenericPair<string, Control>, GenericPair<string, Control>, bool> value_comp()
        {
            return new BinaryDelegate<GenericPair<string, Control>, GenericPair<string, Control>, bool>(this._Value_compare);
        }
    }
}
