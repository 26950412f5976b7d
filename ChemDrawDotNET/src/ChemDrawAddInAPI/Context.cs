/*
 * Wraps a native add-in context behind a COM-visible .NET class. Each method passes its handle to
 * a ChemDrawUIPINVOKE call, then rethrows any exception that call left pending. The documents and
 * windows it hands out are non-owning wrappers, so disposing them never deletes native objects.
 * The public constructor creates a native context that this wrapper owns.
 */
using System;
using System.Runtime.InteropServices;

namespace ChemDrawAddInAPI {

[ClassInterface(ClassInterfaceType.AutoDual)]
[ComVisible(true)]
public class Context : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper; HandleRef keeps the wrapper reachable while a native
  /// call is using the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when Dispose must call delete_Context on the native object.
  /// </summary>
  protected bool swigCMemOwn;

  internal Context(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Context obj) {
    // A null wrapper becomes a zero handle instead of throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Context() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete call so a later Dispose or the finalizer cannot delete the
          // same object twice.
          swigCMemOwn = false;
          ChemDrawUIPINVOKE.delete_Context(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Context(string inAddinIdentifier) : this(ChemDrawUIPINVOKE.new_Context(inAddinIdentifier), true) {
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
  }

  public string getAPIVersion() {
    string ret = ChemDrawUIPINVOKE.Context_getAPIVersion(swigCPtr);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Document getActiveDocument() {
    Document ret = new Document(ChemDrawUIPINVOKE.Context_getActiveDocument(swigCPtr), false);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Window getContainerWindow() {
    IntPtr cPtr = ChemDrawUIPINVOKE.Context_getContainerWindow(swigCPtr);
    // A zero pointer yields null, whereas getActiveDocument wraps whatever pointer it receives.
    Window ret = (cPtr == IntPtr.Zero) ? null : new Window(cPtr, false);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void openURLInDefaultBrowser(string urlString) {
    ChemDrawUIPINVOKE.Context_openURLInDefaultBrowser(swigCPtr, urlString);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
  }

  public string registerURLTriggeredCallback() {
    string ret = ChemDrawUIPINVOKE.Context_registerURLTriggeredCallback(swigCPtr);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void copyToClipboard(string text) {
    ChemDrawUIPINVOKE.Context_copyToClipboard(swigCPtr, text);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
