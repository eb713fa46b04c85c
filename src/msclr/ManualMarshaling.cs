/*
 * Helpers that tie the lifetime of unmanaged memory to .NET disposal. marshal_context keeps a list
 * of objects; when disposed, it disposes each entry that implements IDisposable and then empties
 * the list. UnicodeStringHolder copies a string into unmanaged memory as UTF-16, writes the
 * pointer into a slot the caller supplies, and frees the block when disposed. NativePointerHolder
 * releases its raw pointer through Module1.freeNative. Both holders derive from context_node_base,
 * which carries one static flag.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace msclr
{
    namespace interop
    {
        internal class marshal_context : IDisposable
        {
        #region Class/struct/union definitions
            public class ContextItem
            {
            };
        #endregion

            public marshal_context()
            {
            }
            /// <summary>
            /// Entries that do not implement IDisposable are ignored by CleanUp and simply dropped
            /// when the list is cleared.
            /// </summary>
            internal readonly System.Collections.Generic.LinkedList<Object> _clean_up_list = new LinkedList<Object>();
            /// <summary>
            /// Only the disposing path cleans up; when disposing is false, nothing is touched.
            /// </summary>
            protected virtual void Dispose(bool disposing)
            {
                if (disposing)
                    CleanUp();    // dispose of managed resources
            }
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
            private void CleanUp()
            {
                // The MoveNext before the do loop skips the loop when the list is empty; entries
                // are disposed from the first node to the last.
                LinkedList<Object>.Enumerator it = this._clean_up_list.GetEnumerator();
                if (it.MoveNext())
                    do
                    {
                        IDisposable mo = it.Current as IDisposable;
                        if (mo != null) mo.Dispose();
                    }
                    while (it.MoveNext());
                // Clearing after the loop means a second Dispose finds an empty list, so no entry
                // is disposed twice.
                this._clean_up_list.Clear();
            }
        }

        internal class context_node_base
        {
            /// <summary>
            /// Because the field is static and public, it is a single writable flag shared by every
            /// derived holder type.
            /// </summary>
            public static bool _Needs_Context = true;
        };

        /// <summary>
        /// Holds _ptr and hands it to Module1.freeNative on both the Dispose and the finalizing path.
        /// </summary>
        internal class NativePointerHolder : context_node_base, IDisposable
        {
            protected virtual unsafe void Dispose(bool disposing)
            {
                if (disposing)
                    Module1.freeNative(this._ptr);
                else
                    FinalizePointer();
                // Set to null after either path, so the holder no longer refers to the released
                // block.
                this._ptr = null;
            }
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            private unsafe void DestroyPointer()
            {
                Module1.freeNative(this._ptr);
            }
            private unsafe void FinalizePointer()
            {
                Module1.freeNative(this._ptr);
            }
        private unsafe sbyte* _ptr;
        }

        internal class UnicodeStringHolder : context_node_base, IDisposable
        {
            /// <summary>
            /// _to_object must point to writable storage for a char*, which receives the address of
            /// the new null-terminated copy; a null string gives IntPtr.Zero, so that pointer
            /// becomes null.
            /// </summary>
            public unsafe UnicodeStringHolder(char ** _to_object, string _from_object)
            {
                this._ip = Marshal.StringToHGlobalUni(_from_object);
                (*_to_object) = (char*)(void*)this._ip;
            }

            /// <summary>
            /// Both branches free the string, so the unmanaged block is released whether disposing
            /// is true or false.
            /// </summary>
            protected virtual void Dispose(bool disposing)
            {
                if (disposing)
                    FreeString();
                else
                {
                    FreeString();
                }
            }
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            private void DestroyString()
            {
                FreeString();
            }
            private void FreeString()
            {
                // Checking for Zero and then resetting to Zero means that after two Dispose calls,
                // only the first frees memory.
                if (this._ip != IntPtr.Zero)
                    Marshal.FreeHGlobal(this._ip);
                this._ip = IntPtr.Zero;
            }
        private IntPtr _ip;
        }
    }

}
