/*
 * Wraps a native host window: sizing, closing, and simple alert, confirm and prompt dialogs. It
 * has no public constructor, so callers get it from Context.getContainerWindow. That method
 * creates it without ownership and returns null when there is no window. Each method passes the
 * handle to ChemDrawUIPINVOKE and rethrows any pending native exception.
 */
using System;
using System.Runtime.InteropServices;

namespace ChemDrawAddInAPI {

[ClassInterface(ClassInterfaceType.AutoDual)]
[ComVisible(true)]
public class Window : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Stays false for windows from Context, so Dispose just drops the handle and leaves the native
  /// window alone.
  /// </summary>
  protected bool swigCMemOwn;

  internal Window(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Window obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Window() {
    // Lets an undisposed wrapper release its handle when it is collected.
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ChemDrawUIPINVOKE.delete_Window(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// close, resizeTo and setDefaultSize are virtual, so a subclass can change them; the dialog
  /// methods are not.
  /// </summary>
  public virtual void close() {
    ChemDrawUIPINVOKE.Window_close(swigCPtr);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Dimensions are unsigned, so negative sizes cannot be passed.
  /// </summary>
  public virtual void resizeTo(uint width, uint height) {
    ChemDrawUIPINVOKE.Window_resizeTo(swigCPtr, width, height);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void setDefaultSize(uint width, uint height) {
    ChemDrawUIPINVOKE.Window_setDefaultSize(swigCPtr, width, height);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
  }

  public void alert(string message) {
    ChemDrawUIPINVOKE.Window_alert(swigCPtr, message);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool confirm(string message) {
    bool ret = ChemDrawUIPINVOKE.Window_confirm(swigCPtr, message);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string prompt(string message, string defaultText) {
    string ret = ChemDrawUIPINVOKE.Window_prompt(swigCPtr, message, defaultText);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
