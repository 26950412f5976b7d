/*
 * Exposes a document's native selection. Callers can check whether anything is selected, read the
 * selected content as CDXML, SVG, SMILES, Mol or InChIKey text, and ask whether it includes a
 * partial structure. Each call passes the handle on and rethrows a pending native exception
 * afterward. Instances come either from Document.getSelection, which does not own them, or from
 * the public constructor, which owns the result and deletes it on Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace ChemDrawAddInAPI {

[ClassInterface(ClassInterfaceType.AutoDual)]
[ComVisible(true)]
public class Selection : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True for selections built by the public constructor, false for those from
  /// Document.getSelection.
  /// </summary>
  protected bool swigCMemOwn;

  internal Selection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Selection obj) {
    // Null maps to a zero handle so callers can pass the result straight to native code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Selection() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Reset first so the native delete runs at most once per wrapper.
          swigCMemOwn = false;
          ChemDrawUIPINVOKE.delete_Selection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Document.getCPtr turns a null document into a zero handle, so passing null does not throw
  /// here; any native complaint shows up through the pending-exception check.
  /// </summary>
  public Selection(Document inDocument) : this(ChemDrawUIPINVOKE.new_Selection(Document.getCPtr(inDocument)), true) {
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool isEmpty() {
    bool ret = ChemDrawUIPINVOKE.Selection_isEmpty(swigCPtr);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getCDXML() {
    string ret = ChemDrawUIPINVOKE.Selection_getCDXML(swigCPtr);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes scalePercent where Document's PNG export takes zoomPercent; both reach native code
  /// unchanged.
  /// </summary>
  public string getSVG(bool isTransparent, double scalePercent, double borderSizeInPixels) {
    string ret = ChemDrawUIPINVOKE.Selection_getSVG(swigCPtr, isTransparent, scalePercent, borderSizeInPixels);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getInChIKey() {
    string ret = ChemDrawUIPINVOKE.Selection_getInChIKey(swigCPtr);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getSMILES() {
    string ret = ChemDrawUIPINVOKE.Selection_getSMILES(swigCPtr);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getMolV2000() {
    string ret = ChemDrawUIPINVOKE.Selection_getMolV2000(swigCPtr);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getMolV3000() {
    string ret = ChemDrawUIPINVOKE.Selection_getMolV3000(swigCPtr);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool containsPartialStructure() {
    bool ret = ChemDrawUIPINVOKE.Selection_containsPartialStructure(swigCPtr);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
