/*
 * Declares the COM interop surface for ChemDraw drawing objects. Object interfaces share Delete,
 * GetObjectTag and MakeObjectTag at dispatch ids 0x13, 0x17 and 0x18 (19, 23 and 24), and some add
 * calls of their own. Collection interfaces expose an enumerator at DispId -4 and an indexed Item
 * at DispId 0. The empty interfaces reuse each Guid and name a class through CoClass, so C# code
 * can write new Group(). A ComImport interface without an InterfaceType attribute is treated as
 * dual, so calls bind through the vtable in declaration order, and member order and ids must match
 * the server.
 */
namespace Interop.ChemDraw
{
    using System.Reflection;
    using System.Runtime.InteropServices;

    // The files give no Guid for these interfaces, so the Guids below are new ones, not the server's (only AltGroup, Atom,
    // Bond and Bracket reuse their declared interface's Guid); Annotation ... TLCSpot have no declared class or base, so stay empty.
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("CA77CDAF-62ED-440C-A71F-3FC732909FA1")]
    public interface IChemDrawObject
    {
        /// <summary>
        /// This is the member set shared by every interface that derives from IChemDrawObject here.
        /// Each of them repeats these three members first, in this order, so their vtable slots
        /// line up.
        /// </summary>
        [DispId(0x13)]
        void Delete();
        /// <summary>
        /// Sends the name as a BSTR and returns the tag as an interface reference.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x17)]
        IChemDrawObjectTag GetObjectTag([In, MarshalAs(UnmanagedType.BStr)] string name);
        /// <summary>
        /// In COM interop calls, a bool argument marshals as VARIANT_BOOL by default, so true
        /// reaches the server as -1.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x18)]
        IChemDrawObjectTag MakeObjectTag([In, MarshalAs(UnmanagedType.BStr)] string name, [In] bool duplicatesAllowed);
    }

    /// <summary>
    /// Not derived from IChemDrawObject, but it declares the same three members with the same ids,
    /// so a tag can be asked for, or given, tags of its own, giving a tree of tags under an object.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("0C602E77-4921-4B2B-B241-E0D7A382422F")]
    public interface IChemDrawObjectTag
    {
        [DispId(0x13)]
        void Delete();
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x17)]
        IChemDrawObjectTag GetObjectTag([In, MarshalAs(UnmanagedType.BStr)] string name);
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x18)]
        IChemDrawObjectTag MakeObjectTag([In, MarshalAs(UnmanagedType.BStr)] string name, [In] bool duplicatesAllowed);
    }

    /// <summary>
    /// Derives from IChemDrawObject and adds nothing beyond the base members.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("6FB417B4-3B69-48B0-AEBA-A5DF66641C33")]
    public interface IChemDrawGroup : IChemDrawObject
    {
        /// <summary>
        /// In .NET, a ComImport interface does not inherit its base's vtable slots, so the base
        /// members are declared again with new ahead of any derived ones. Dropping or reordering
        /// them would shift every later slot and call the wrong native method.
        /// </summary>
        [DispId(0x13)]
        new void Delete();
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x17)]
        new IChemDrawObjectTag GetObjectTag([In, MarshalAs(UnmanagedType.BStr)] string name);
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x18)]
        new IChemDrawObjectTag MakeObjectTag([In, MarshalAs(UnmanagedType.BStr)] string name, [In] bool duplicatesAllowed);
    }

    /// <summary>
    /// After the three base members come two add calls whose arguments are in-out references.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("5A1245B8-5E9E-42AE-BE2F-6C6EB6300B0F")]
    public interface IChemDrawPlasmidMap : IChemDrawObject
    {
        [DispId(0x13)]
        new void Delete();
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x17)]
        new IChemDrawObjectTag GetObjectTag([In, MarshalAs(UnmanagedType.BStr)] string name);
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x18)]
        new IChemDrawObjectTag MakeObjectTag([In, MarshalAs(UnmanagedType.BStr)] string name, [In] bool duplicatesAllowed);
        /// <summary>
        /// With [In, Out] ref, the caller's reference is sent to the server, and whatever reference
        /// the server writes back replaces the caller's variable after the call.
        /// </summary>
        [DispId(301)]
        void AddMarker([In, Out, MarshalAs(UnmanagedType.Interface)] ref PlasmidMarker retval);
        /// <summary>
        /// Uses the same in-out pattern as AddMarker, but with a region.
        /// </summary>
        [DispId(302)]
        void AddPlasmid([In, Out, MarshalAs(UnmanagedType.Interface)] ref PlasmidRegion retval);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("95255544-0287-447F-B341-E69D6225B8D6")]
    public interface IChemDrawPlasmidMarker : IChemDrawObject
    {
        /// <summary>
        /// Adds nothing to the base set. When a COM object is cast to this interface, its distinct
        /// Guid is what goes to QueryInterface, so the cast fails unless the server implements that
        /// id.
        /// </summary>
        [DispId(0x13)]
        new void Delete();
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x17)]
        new IChemDrawObjectTag GetObjectTag([In, MarshalAs(UnmanagedType.BStr)] string name);
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x18)]
        new IChemDrawObjectTag MakeObjectTag([In, MarshalAs(UnmanagedType.BStr)] string name, [In] bool duplicatesAllowed);
    }

    /// <summary>
    /// Base members only, like the marker interface; only its Guid sets it apart.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("9C2ED997-4ACA-49B8-A4A7-A226E164C9C3")]
    public interface IChemDrawPlasmidRegion : IChemDrawObject
    {
        [DispId(0x13)]
        new void Delete();
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x17)]
        new IChemDrawObjectTag GetObjectTag([In, MarshalAs(UnmanagedType.BStr)] string name);
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x18)]
        new IChemDrawObjectTag MakeObjectTag([In, MarshalAs(UnmanagedType.BStr)] string name, [In] bool duplicatesAllowed);
    }

    /// <summary>
    /// Base members only.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("4028680D-32EE-4F6B-98C4-B9F1BFD31EDE")]
    public interface IChemDrawReactionScheme : IChemDrawObject
    {
        [DispId(0x13)]
        new void Delete();
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x17)]
        new IChemDrawObjectTag GetObjectTag([In, MarshalAs(UnmanagedType.BStr)] string name);
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x18)]
        new IChemDrawObjectTag MakeObjectTag([In, MarshalAs(UnmanagedType.BStr)] string name, [In] bool duplicatesAllowed);
    }

    /// <summary>
    /// Base members only; its components are reached through the collection interfaces below.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("B9B3B966-D4F2-4789-AF1C-7AC3B4010F56")]
    public interface IChemDrawReactionStep : IChemDrawObject
    {
        [DispId(0x13)]
        new void Delete();
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x17)]
        new IChemDrawObjectTag GetObjectTag([In, MarshalAs(UnmanagedType.BStr)] string name);
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x18)]
        new IChemDrawObjectTag MakeObjectTag([In, MarshalAs(UnmanagedType.BStr)] string name, [In] bool duplicatesAllowed);
    }

    /// <summary>
    /// Adds one call, AddProperty, after the base members.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("91187AC0-A0CD-4750-8F01-305AEDA7FFCA")]
    public interface IChemDrawSGComponent : IChemDrawObject
    {
        [DispId(0x13)]
        new void Delete();
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x17)]
        new IChemDrawObjectTag GetObjectTag([In, MarshalAs(UnmanagedType.BStr)] string name);
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x18)]
        new IChemDrawObjectTag MakeObjectTag([In, MarshalAs(UnmanagedType.BStr)] string name, [In] bool duplicatesAllowed);
        /// <summary>
        /// In vtable terms, IUnknown's three methods and IDispatch's four take slots 0 to 6, the
        /// base members take 7 to 9, and AddProperty lands in slot 10. DispId 201 matters only for
        /// late-bound calls.
        /// </summary>
        [DispId(201)]
        void AddProperty([In, Out, MarshalAs(UnmanagedType.Interface)] ref SGProperty retval);
    }

    /// <summary>
    /// Adds access to points by index, at DispIds 102 and 103.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("AE54A23D-CDEC-49C8-9C26-F0E1BC4658BA")]
    public interface IChemDrawSpline : IChemDrawObject
    {
        [DispId(0x13)]
        new void Delete();
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x17)]
        new IChemDrawObjectTag GetObjectTag([In, MarshalAs(UnmanagedType.BStr)] string name);
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x18)]
        new IChemDrawObjectTag MakeObjectTag([In, MarshalAs(UnmanagedType.BStr)] string name, [In] bool duplicatesAllowed);
        /// <summary>
        /// Point declares no members here, so the returned reference can only be handed back to
        /// SetPoint, stored, or cast to another COM interface.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(102)]
        Point GetPoint([In] int index);
        /// <summary>
        /// Interface methods here don't set PreserveSig, so a failing HRESULT from the server, for
        /// an index it rejects, for example, is thrown as an exception rather than returned.
        /// </summary>
        [DispId(103)]
        void SetPoint([In] int index, [In, MarshalAs(UnmanagedType.Interface)] Point newVal);
    }

    /// <summary>
    /// Base members only.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("FA7711C5-0D82-4FB8-A3F9-82925F164613")]
    public interface IChemDrawStoichiometryGrid : IChemDrawObject
    {
        [DispId(0x13)]
        new void Delete();
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x17)]
        new IChemDrawObjectTag GetObjectTag([In, MarshalAs(UnmanagedType.BStr)] string name);
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x18)]
        new IChemDrawObjectTag MakeObjectTag([In, MarshalAs(UnmanagedType.BStr)] string name, [In] bool duplicatesAllowed);
    }

    /// <summary>
    /// Base members only.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("EF9268C1-2CDF-400E-A67E-65D2D4B1292A")]
    public interface IChemDrawSymbol : IChemDrawObject
    {
        [DispId(0x13)]
        new void Delete();
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x17)]
        new IChemDrawObjectTag GetObjectTag([In, MarshalAs(UnmanagedType.BStr)] string name);
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x18)]
        new IChemDrawObjectTag MakeObjectTag([In, MarshalAs(UnmanagedType.BStr)] string name, [In] bool duplicatesAllowed);
    }

    /// <summary>
    /// Adds row and column edits at DispIds 102 to 105, after the base members.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("679C6C64-BD45-442D-AC84-E03E3718E357")]
    public interface IChemDrawTable : IChemDrawObject
    {
        [DispId(0x13)]
        new void Delete();
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x17)]
        new IChemDrawObjectTag GetObjectTag([In, MarshalAs(UnmanagedType.BStr)] string name);
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x18)]
        new IChemDrawObjectTag MakeObjectTag([In, MarshalAs(UnmanagedType.BStr)] string name, [In] bool duplicatesAllowed);
        /// <summary>
        /// Each edit takes a single int position; what range the server accepts is up to the
        /// server, and a rejected call surfaces as an exception.
        /// </summary>
        [DispId(102)]
        void AddRow([In] int newRowNum);
        [DispId(103)]
        void AddColumn([In] int newColumnNum);
        [DispId(104)]
        void DeleteRow([In] int rowNum);
        [DispId(105)]
        void DeleteColumn([In] int columnNum);
    }

    /// <summary>
    /// Adds AddLane at DispId 201, after the base members.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("A3A864ED-1C6F-4FE0-9CC3-E2740B0B23D0")]
    public interface IChemDrawTLCPlate : IChemDrawObject
    {
        [DispId(0x13)]
        new void Delete();
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x17)]
        new IChemDrawObjectTag GetObjectTag([In, MarshalAs(UnmanagedType.BStr)] string name);
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x18)]
        new IChemDrawObjectTag MakeObjectTag([In, MarshalAs(UnmanagedType.BStr)] string name, [In] bool duplicatesAllowed);
        /// <summary>
        /// Uses the in-out ref pattern. TLCLane declares no members, so the reference the server
        /// writes back is only useful to store, pass on or cast.
        /// </summary>
        [DispId(201)]
        void AddLane([In, Out, MarshalAs(UnmanagedType.Interface)] ref TLCLane retval);
    }

    /// <summary>
    /// Unlike the object interfaces, this one has no base and no Delete or tag members. Its
    /// operations take other Rect or Point references as arguments.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("A7D50D44-0FDE-45C7-A45F-D61ABFB22F3F")]
    public interface IChemDrawRect
    {
        /// <summary>
        /// Offset, Inflate and Deflate each take one double per axis, passed by value.
        /// </summary>
        [DispId(101)]
        void Offset([In] double dx, [In] double dy);
        [DispId(102)]
        void Inflate([In] double dx, [In] double dy);
        [DispId(103)]
        void Deflate([In] double dx, [In] double dy);
        [DispId(104)]
        void Intersection([In, MarshalAs(UnmanagedType.Interface)] Rect newVal);
        /// <summary>
        /// A bool result marshals from VARIANT_BOOL, where zero reads as false and any other value
        /// as true.
        /// </summary>
        [DispId(105)]
        bool Overlaps([In, MarshalAs(UnmanagedType.Interface)] Rect newVal);
        [DispId(106)]
        void Union([In, MarshalAs(UnmanagedType.Interface)] Rect newVal);
        [DispId(107)]
        bool IsWithin([In, MarshalAs(UnmanagedType.Interface)] Rect newVal);
        [DispId(108)]
        bool PtInRect([In, MarshalAs(UnmanagedType.Interface)] Point newVal);
    }

    /// <summary>
    /// The first collection interface. DefaultMember("Item") together with DispId 0 makes Item the
    /// default value member, so late-bound callers can index the collection directly.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("D3018E75-6279-46EE-83F3-65AC2FCAFE45"), DefaultMember("Item")]
    public interface IChemDrawGroups : System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is the COM new-enum id. The custom marshaler wraps the IEnumVARIANT returned
        /// by the server in an IEnumerator, which is what lets foreach walk the collection.
        /// FRestricted hides the member from scripting clients, and new hides
        /// IEnumerable.GetEnumerator so that this declaration is the one bound.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
        new System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// Takes an int index; whether counting starts at 0 or 1 is decided by the server.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0)]
        Group Item([In] int index);
    }

    /// <summary>
    /// Same enumerator and Item pattern as Groups, with PlasmidMap elements.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("F630B381-6DE5-4758-8ECA-25E669762A1C"), DefaultMember("Item")]
    public interface IChemDrawPlasmidMaps : System.Collections.IEnumerable
    {
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
        new System.Collections.IEnumerator GetEnumerator();
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0)]
        PlasmidMap Item([In] int index);
    }

    /// <summary>
    /// Same pattern, with PlasmidMarker elements.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("30C42F9A-510E-4A7F-9922-9CD6CC6ECECD"), DefaultMember("Item")]
    public interface IChemDrawPlasmidMarkers : System.Collections.IEnumerable
    {
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
        new System.Collections.IEnumerator GetEnumerator();
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0)]
        PlasmidMarker Item([In] int index);
    }

    /// <summary>
    /// Same pattern, with PlasmidRegion elements.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("86F66262-AE1B-448A-A5DA-E1FCF08E2DB1"), DefaultMember("Item")]
    public interface IChemDrawPlasmidRegions : System.Collections.IEnumerable
    {
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
        new System.Collections.IEnumerator GetEnumerator();
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0)]
        PlasmidRegion Item([In] int index);
    }

    /// <summary>
    /// Same pattern, with ReactionScheme elements.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("9CCBD3FD-070E-4BE7-8B1B-D43DB6B0937E"), DefaultMember("Item")]
    public interface IChemDrawReactionSchemes : System.Collections.IEnumerable
    {
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
        new System.Collections.IEnumerator GetEnumerator();
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0)]
        ReactionScheme Item([In] int index);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("6CB10DCD-9E9D-4334-B3AC-0D7F58051375"), DefaultMember("Item")]
    public interface IChemDrawReactionStepComponents : System.Collections.IEnumerable
    {
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
        new System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// Item returns Objects, which declares no members, so each element supports only casting
        /// or being passed on.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0)]
        Objects Item([In] int index);
    }

    /// <summary>
    /// Same pattern, with ReactionStep elements.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("6BEE5B19-A441-4B40-8774-1E85E88FE3C7"), DefaultMember("Item")]
    public interface IChemDrawReactionSteps : System.Collections.IEnumerable
    {
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
        new System.Collections.IEnumerator GetEnumerator();
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0)]
        ReactionStep Item([In] int index);
    }

    /// <summary>
    /// Same pattern, with SGComponent elements.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("52C25DC7-1C6E-4409-A144-FD01DF17FD3A"), DefaultMember("Item")]
    public interface IChemDrawSGComponents : System.Collections.IEnumerable
    {
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
        new System.Collections.IEnumerator GetEnumerator();
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0)]
        SGComponent Item([In] int index);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("961D0DA5-197F-41CA-8DC0-3BE9F982A0D1"), DefaultMember("Item")]
    public interface IChemDrawSGProperties : System.Collections.IEnumerable
    {
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
        new System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// SGProperty declares nothing either, so items from this collection are opaque references.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0)]
        SGProperty Item([In] int index);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("C1ED5A03-DDFE-4FA1-975E-B42B4A8B4A0F"), DefaultMember("Item")]
    public interface IChemDrawSplines : System.Collections.IEnumerable
    {
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
        new System.Collections.IEnumerator GetEnumerator();
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0)]
        Spline Item([In] int index);
    }

    /// <summary>
    /// Same pattern, with StoichiometryGrid elements.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("4222BD9D-B26B-4A34-A459-D23777B3181A"), DefaultMember("Item")]
    public interface IChemDrawStoichiometryGrids : System.Collections.IEnumerable
    {
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
        new System.Collections.IEnumerator GetEnumerator();
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0)]
        StoichiometryGrid Item([In] int index);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("3E15578D-3B0A-4F1F-B111-8FD1D8803F54"), DefaultMember("Item")]
    public interface IChemDrawSymbols : System.Collections.IEnumerable
    {
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
        new System.Collections.IEnumerator GetEnumerator();
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0)]
        Symbol Item([In] int index);
    }

    /// <summary>
    /// Same pattern, with TLCLane elements, the type that AddLane also writes back.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("5903E3BF-4CC1-4B3C-94B6-62BBCA6C94CC"), DefaultMember("Item")]
    public interface IChemDrawTLCLanes : System.Collections.IEnumerable
    {
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
        new System.Collections.IEnumerator GetEnumerator();
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0)]
        TLCLane Item([In] int index);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("F59AC8BE-52B3-42A2-966F-E9263E371FB6"), DefaultMember("Item")]
    public interface IChemDrawTLCPlates : System.Collections.IEnumerable
    {
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
        new System.Collections.IEnumerator GetEnumerator();
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0)]
        TLCPlate Item([In] int index);
    }

    /// <summary>
    /// Same pattern, with TLCSpot elements.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("03C3B276-3EBB-4D34-A9AC-9DF1AB1F917A"), DefaultMember("Item")]
    public interface IChemDrawTLCSpots : System.Collections.IEnumerable
    {
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
        new System.Collections.IEnumerator GetEnumerator();
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0)]
        TLCSpot Item([In] int index);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("25E2FF36-AB64-443E-A7EA-40E8C0268769"), DefaultMember("Item")]
    public interface IChemDrawTextStyles : System.Collections.IEnumerable
    {
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
        new System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// The collection is named for text styles, but its items come back typed as Style.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0)]
        Style Item([In] int index);
    }

    /// <summary>
    /// Shares IChemDrawGroup's Guid, so it names the same COM interface. CoClass lets new Group()
    /// compile into the creation of a GroupClass instance, which is then cast to Group.
    /// </summary>
    [ComImport, Guid("6FB417B4-3B69-48B0-AEBA-A5DF66641C33"), CoClass(typeof(GroupClass))]
    public interface Group : IChemDrawGroup
    {
    }

    /// <summary>
    /// The same pairing for the collection: new Groups() creates GroupsClass.
    /// </summary>
    [ComImport, Guid("D3018E75-6279-46EE-83F3-65AC2FCAFE45"), CoClass(typeof(GroupsClass))]
    public interface Groups : IChemDrawGroups
    {
    }

    /// <summary>
    /// Each empty interface from here to Table follows this pattern: the base interface's Guid plus
    /// a CoClass naming the class to create.
    /// </summary>
    [ComImport, Guid("5A1245B8-5E9E-42AE-BE2F-6C6EB6300B0F"), CoClass(typeof(PlasmidMapClass))]
    public interface PlasmidMap : IChemDrawPlasmidMap
    {
    }

    [ComImport, Guid("F630B381-6DE5-4758-8ECA-25E669762A1C"), CoClass(typeof(PlasmidMapsClass))]
    public interface PlasmidMaps : IChemDrawPlasmidMaps
    {
    }

    [ComImport, Guid("95255544-0287-447F-B341-E69D6225B8D6"), CoClass(typeof(PlasmidMarkerClass))]
    public interface PlasmidMarker : IChemDrawPlasmidMarker
    {
    }

    [ComImport, Guid("30C42F9A-510E-4A7F-9922-9CD6CC6ECECD"), CoClass(typeof(PlasmidMarkersClass))]
    public interface PlasmidMarkers : IChemDrawPlasmidMarkers
    {
    }

    [ComImport, Guid("9C2ED997-4ACA-49B8-A4A7-A226E164C9C3"), CoClass(typeof(PlasmidRegionClass))]
    public interface PlasmidRegion : IChemDrawPlasmidRegion
    {
    }

    [ComImport, Guid("86F66262-AE1B-448A-A5DA-E1FCF08E2DB1"), CoClass(typeof(PlasmidRegionsClass))]
    public interface PlasmidRegions : IChemDrawPlasmidRegions
    {
    }

    [ComImport, Guid("4028680D-32EE-4F6B-98C4-B9F1BFD31EDE"), CoClass(typeof(ReactionSchemeClass))]
    public interface ReactionScheme : IChemDrawReactionScheme
    {
    }

    [ComImport, Guid("9CCBD3FD-070E-4BE7-8B1B-D43DB6B0937E"), CoClass(typeof(ReactionSchemesClass))]
    public interface ReactionSchemes : IChemDrawReactionSchemes
    {
    }

    [ComImport, Guid("B9B3B966-D4F2-4789-AF1C-7AC3B4010F56"), CoClass(typeof(ReactionStepClass))]
    public interface ReactionStep : IChemDrawReactionStep
    {
    }

    [ComImport, Guid("6CB10DCD-9E9D-4334-B3AC-0D7F58051375"), CoClass(typeof(ReactionStepComponentsClass))]
    public interface ReactionStepComponents : IChemDrawReactionStepComponents
    {
    }

    [ComImport, Guid("6BEE5B19-A441-4B40-8774-1E85E88FE3C7"), CoClass(typeof(ReactionStepsClass))]
    public interface ReactionSteps : IChemDrawReactionSteps
    {
    }

    /// <summary>
    /// Rect is the type that IChemDrawRect's methods take, so one rectangle can be passed to
    /// another's Intersection, Union or Overlaps.
    /// </summary>
    [ComImport, Guid("A7D50D44-0FDE-45C7-A45F-D61ABFB22F3F"), CoClass(typeof(RectClass))]
    public interface Rect : IChemDrawRect
    {
    }

    [ComImport, Guid("91187AC0-A0CD-4750-8F01-305AEDA7FFCA"), CoClass(typeof(SGComponentClass))]
    public interface SGComponent : IChemDrawSGComponent
    {
    }

    [ComImport, Guid("52C25DC7-1C6E-4409-A144-FD01DF17FD3A"), CoClass(typeof(SGComponentsClass))]
    public interface SGComponents : IChemDrawSGComponents
    {
    }

    [ComImport, Guid("961D0DA5-197F-41CA-8DC0-3BE9F982A0D1"), CoClass(typeof(SGPropertiesClass))]
    public interface SGProperties : IChemDrawSGProperties
    {
    }

    [ComImport, Guid("AE54A23D-CDEC-49C8-9C26-F0E1BC4658BA"), CoClass(typeof(SplineClass))]
    public interface Spline : IChemDrawSpline
    {
    }

    [ComImport, Guid("C1ED5A03-DDFE-4FA1-975E-B42B4A8B4A0F"), CoClass(typeof(SplinesClass))]
    public interface Splines : IChemDrawSplines
    {
    }

    [ComImport, Guid("FA7711C5-0D82-4FB8-A3F9-82925F164613"), CoClass(typeof(StoichiometryGridClass))]
    public interface StoichiometryGrid : IChemDrawStoichiometryGrid
    {
    }

    [ComImport, Guid("4222BD9D-B26B-4A34-A459-D23777B3181A"), CoClass(typeof(StoichiometryGridsClass))]
    public interface StoichiometryGrids : IChemDrawStoichiometryGrids
    {
    }

    /// <summary>
    /// Pairs the text-style collection interface with StylesClass; the two share one Guid.
    /// </summary>
    [ComImport, Guid("25E2FF36-AB64-443E-A7EA-40E8C0268769"), CoClass(typeof(StylesClass))]
    public interface Styles : IChemDrawTextStyles
    {
    }

    [ComImport, Guid("EF9268C1-2CDF-400E-A67E-65D2D4B1292A"), CoClass(typeof(SymbolClass))]
    public interface Symbol : IChemDrawSymbol
    {
    }

    [ComImport, Guid("3E15578D-3B0A-4F1F-B111-8FD1D8803F54"), CoClass(typeof(SymbolsClass))]
    public interface Symbols : IChemDrawSymbols
    {
    }

    [ComImport, Guid("5903E3BF-4CC1-4B3C-94B6-62BBCA6C94CC"), CoClass(typeof(TLCLanesClass))]
    public interface TLCLanes : IChemDrawTLCLanes
    {
    }

    [ComImport, Guid("A3A864ED-1C6F-4FE0-9CC3-E2740B0B23D0"), CoClass(typeof(TLCPlateClass))]
    public interface TLCPlate : IChemDrawTLCPlate
    {
    }

    [ComImport, Guid("F59AC8BE-52B3-42A2-966F-E9263E371FB6"), CoClass(typeof(TLCPlatesClass))]
    public interface TLCPlates : IChemDrawTLCPlates
    {
    }

    [ComImport, Guid("03C3B276-3EBB-4D34-A9AC-9DF1AB1F917A"), CoClass(typeof(TLCSpotsClass))]
    public interface TLCSpots : IChemDrawTLCSpots
    {
    }

    /// <summary>
    /// Table pairs with TableClass, and the row and column calls come through IChemDrawTable.
    /// </summary>
    [ComImport, Guid("679C6C64-BD45-442D-AC84-E03E3718E357"), CoClass(typeof(TableClass))]
    public interface Table : IChemDrawTable
    {
    }

    /// <summary>
    /// There is no CoClass attribute, so new AltGroup() does not compile. References of this type
    /// and of Atom, Bond and Bracket come only from the server or from a cast, which queries the
    /// listed Guid.
    /// </summary>
    [ComImport, Guid("D300E59D-D1B4-42D0-9112-730BDBA31EF2")]
    public interface AltGroup : IChemDrawAltGroup
    {
    }

    [ComImport, Guid("1EBA5945-0BC8-4303-85EA-1A3799FA74AC")]
    public interface Atom : IChemDrawAtom
    {
    }

    [ComImport, Guid("DADF0D97-73BC-4B3F-8FFD-047AF3635576")]
    public interface Bond : IChemDrawBond
    {
    }

    [ComImport, Guid("CB61F475-A4BC-4307-9ED3-929BC4C694A0")]
    public interface Bracket : IChemDrawBracket
    {
    }

    /// <summary>
    /// Declares nothing callable, so a reference of this type can only be stored, passed on, or
    /// cast to another interface.
    /// </summary>
    [ComImport, Guid("2B158B8E-BF47-4CDB-876A-596D0B299D29")]
    public interface Annotation
    {
    }

    [ComImport, Guid("BE6A37E0-6A40-4C91-BED9-9754F5D4501E")]
    public interface Objects
    {
    }

    /// <summary>
    /// IChemDrawSpline and IChemDrawRect take and return Point, but it declares nothing, so those
    /// calls only move references around.
    /// </summary>
    [ComImport, Guid("CA1DDED9-F96A-48F1-89A7-B69E57CF4197")]
    public interface Point
    {
    }

    [ComImport, Guid("3CBA2CD3-F97B-4222-85FC-9D1E305E06F2")]
    public interface SGProperty
    {
    }

    [ComImport, Guid("60E86058-FFEB-46D4-8BFE-665B6CA45198")]
    public interface Style
    {
    }

    /// <summary>
    /// AddLane writes back this type, and IChemDrawTLCLanes.Item returns it.
    /// </summary>
    [ComImport, Guid("8AD61EBF-216E-4C25-96C7-B2863A560651")]
    public interface TLCLane
    {
    }

    /// <summary>
    /// Elements of IChemDrawTLCSpots. As with the other empty interfaces, a cast to it succeeds
    /// only if QueryInterface for its Guid does.
    /// </summary>
    [ComImport, Guid("ACA37A91-37E0-4C4C-BCCE-B016288D3C08")]
    public interface TLCSpot
    {
    }
}
