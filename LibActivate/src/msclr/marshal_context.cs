/*
 * Lets native memory created while marshaling be released in one step when a marshal_context is
 * disposed. UnicodeStringMarshaler copies a managed string into unmanaged UTF-16 memory and writes
 * that pointer into the caller's char** slot. NativePointerHolder hands its buffer to
 * Module1.FreeNativeBuffer. A marshal_context keeps such nodes in _clean_up_list and, when
 * disposed, disposes each IDisposable entry in list order while skipping the others. Pointers
 * handed out from these nodes remain usable only until their owning context is disposed.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace msclr
{
    namespace interop
    {
        #region Internal classes

        //Base class for all "context nodes" that are automatically cleaned up.
        internal class context_node_base
        {
            public static bool _Needs_Context = true;

            public context_node_base()
            {
            }
        }

        internal class NativePointerHolder : context_node_base, IDisposable
        {
            private unsafe sbyte* _ptr;

            protected virtual unsafe void Dispose(bool disposing)
            {
                Module1.FreeNativeBuffer(_ptr);
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

        internal class UnicodeStringMarshaler : context_node_base, IDisposable
        {
            private IntPtr _ip;

            /// <summary>
            /// The pointer written through _to_object is the same memory as _ip, so it stops being
            /// valid once FreeString runs.
            /// </summary>
            public unsafe UnicodeStringMarshaler(char** _to_object, string _from_object)
            {
                _ip = Marshal.StringToHGlobalUni(_from_object);
                *_to_object = (char*)_ip.ToPointer();
            }

            private void FreeString()
            {
                // StringToHGlobalUni returns IntPtr.Zero for a null string, so in that case there
                // is nothing to free.
                if (_ip != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(_ip);
                }
            }

            protected virtual void Dispose(bool disposing)
            {
                FreeString();
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

        internal class marshal_context : IDisposable
        {
            /// <summary>
            /// Being readonly, the field keeps the same list object, but callers can still append
            /// nodes to it.
            /// </summary>
            internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

            public marshal_context()
            {
            }

            private void CleanUp()
            {
                foreach (object node in _clean_up_list)
                {
                    IDisposable disposable = node as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }

            protected virtual void Dispose(bool disposing)
            {
                // Cleanup runs only for an explicit Dispose call, not when disposing is false.
                if (disposing)
                {
                    CleanUp();
                }
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

        #endregion Internal classes
    }
}
