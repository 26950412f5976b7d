/*
 * Wraps a native document so callers can load chemistry text into it, read it back in other
 * formats, render it as an image and reach its selection. Every method passes the wrapper's handle
 * to the matching ChemDrawUIPINVOKE function and then checks for a pending exception. That way
 * native errors surface as .NET exceptions right after the call, before any return value is used.
 * Documents from Context.getActiveDocument are non-owning, while the parameterless constructor
 * creates a document this wrapper owns and deletes on Dispose. Selections from getSelection are
 * likewise non-owning.
 */
using System;
using System.Runtime.InteropServices;

namespace ChemDrawAddInAPI {

[ClassInterface(ClassInterfaceType.AutoDual)]
[ComVisible(true)]
public class Document : IDisposable {
  /// <summary>
  /// Handle to the native document; set to zero once Dispose has run.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose calls delete_Document; false for documents handed out by Context.
  /// </summary>
  protected bool swigCMemOwn;

  internal Document(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets Selection's public constructor pass a document to native code; null maps to a zero
  /// handle.
  /// </summary>
  internal static HandleRef getCPtr(Document obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Document() {
    // Runs the same cleanup as Dispose when the caller never disposed the wrapper.
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is dropped before deleting so a repeated Dispose finds nothing to delete.
          swigCMemOwn = false;
          ChemDrawUIPINVOKE.delete_Document(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned it, so the wrapper stops
        // referring to the native object either way.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Once cleaned up there is nothing left for the finalizer to do, so the object is taken off
      // the finalization queue.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates a fresh native document owned by this wrapper, unlike the ones Context returns.
  /// </summary>
  public Document() : this(ChemDrawUIPINVOKE.new_Document(), true) {
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
  }

  public string getName() {
    string ret = ChemDrawUIPINVOKE.Document_getName(swigCPtr);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to Document_clear; the wrapper keeps its handle and ownership.
  /// </summary>
  public void clear() {
    ChemDrawUIPINVOKE.Document_clear(swigCPtr);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The string reaches native code unchanged, and any error the native side reports arrives
  /// through the pending-exception check below.
  /// </summary>
  public void addCDXML(string cdxml) {
    ChemDrawUIPINVOKE.Document_addCDXML(swigCPtr, cdxml);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
  }

  public void addCDXMLIgnoringSettings(string cdxml) {
    ChemDrawUIPINVOKE.Document_addCDXMLIgnoringSettings(swigCPtr, cdxml);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
  }

  public void addSMILES(string smiles) {
    ChemDrawUIPINVOKE.Document_addSMILES(swigCPtr, smiles);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
  }

  public void addInChI(string inchi) {
    ChemDrawUIPINVOKE.Document_addInChI(swigCPtr, inchi);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
  }

  public void addMol(string mol) {
    ChemDrawUIPINVOKE.Document_addMol(swigCPtr, mol);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
  }

  public void addMolV2000(string molV2000) {
    ChemDrawUIPINVOKE.Document_addMolV2000(swigCPtr, molV2000);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
  }

  public void addMolV3000(string molV3000) {
    ChemDrawUIPINVOKE.Document_addMolV3000(swigCPtr, molV3000);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
  }

  public void addRXNV2000(string rxnV2000) {
    ChemDrawUIPINVOKE.Document_addRXNV2000(swigCPtr, rxnV2000);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
  }

  public void addRXNV3000(string rxnV3000) {
    ChemDrawUIPINVOKE.Document_addRXNV3000(swigCPtr, rxnV3000);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The CDX content is passed still Base64-encoded; no decoding happens on the .NET side.
  /// </summary>
  public void addCDXBase64Encoded(string base64EncodedCDX) {
    ChemDrawUIPINVOKE.Document_addCDXBase64Encoded(swigCPtr, base64EncodedCDX);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
  }

  public void addCDXBase64EncodedIgnoringSettings(string base64EncodedCDX) {
    ChemDrawUIPINVOKE.Document_addCDXBase64EncodedIgnoringSettings(swigCPtr, base64EncodedCDX);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The three rendering options go to native code as given, and the PNG comes back as a Base64
  /// string rather than bytes, so callers decode it themselves.
  /// </summary>
  public string getPNGBase64Encoded(bool isTransparent, double zoomPercent, double borderSizeInPixels) {
    string ret = ChemDrawUIPINVOKE.Document_getPNGBase64Encoded(swigCPtr, isTransparent, zoomPercent, borderSizeInPixels);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getCDXML() {
    string ret = ChemDrawUIPINVOKE.Document_getCDXML(swigCPtr);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getSMILES() {
    string ret = ChemDrawUIPINVOKE.Document_getSMILES(swigCPtr);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getInChI() {
    string ret = ChemDrawUIPINVOKE.Document_getInChI(swigCPtr);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getInChIKey() {
    string ret = ChemDrawUIPINVOKE.Document_getInChIKey(swigCPtr);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getMolV2000() {
    string ret = ChemDrawUIPINVOKE.Document_getMolV2000(swigCPtr);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getMolV3000() {
    string ret = ChemDrawUIPINVOKE.Document_getMolV3000(swigCPtr);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getRXNV2000() {
    string ret = ChemDrawUIPINVOKE.Document_getRXNV2000(swigCPtr);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getRXNV3000() {
    string ret = ChemDrawUIPINVOKE.Document_getRXNV3000(swigCPtr);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getCDXBase64Encoded() {
    string ret = ChemDrawUIPINVOKE.Document_getCDXBase64Encoded(swigCPtr);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Selection getSelection() {
    // The selection is wrapped without ownership, so disposing it leaves the native selection
    // alone.
    Selection ret = new Selection(ChemDrawUIPINVOKE.Document_getSelection(swigCPtr), false);
    if (ChemDrawUIPINVOKE.SWIGPendingException.Pending) throw ChemDrawUIPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
