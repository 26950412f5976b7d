/*
 * Declares managed views of a COM automation server's objects, which .NET code calls through
 * runtime-callable wrappers. Each object interface extends IChemDrawObject and redeclares Delete,
 * GetObjectTag and MakeObjectTag with fixed dispatch numbers. Each collection interface pairs a
 * restricted enumerator with a default indexed Item member. The runtime binds every interface to
 * the server by its Guid, and GroupClass and GroupsClass are coclass wrappers whose extern members
 * it forwards to the COM object.
 */
namespace Interop.ChemDraw
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;


    /// <summary>
    /// The base members are redeclared here because a ComImport interface's vtable holds only the
    /// members it declares itself. FDual lets callers reach those members through the vtable as
    /// well as through IDispatch.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("D300E59D-D1B4-42D0-9112-730BDBA31EF2")]
    public interface IChemDrawAltGroup : IChemDrawObject
    {
        /// <summary>
        /// The DispIds on these members are the dispatch numbers the server exposes, and late-bound
        /// callers resolve the member through them, so each must stay equal to the server's value.
        /// </summary>
        [DispId(0x13)]
        void Delete();
        /// <summary>
        /// The name crosses as a BSTR, and the returned tag arrives as an interface pointer that
        /// the runtime wraps.
        /// </summary>
        [DispId(0x17)] [return: MarshalAs(UnmanagedType.Interface)]
        IChemDrawObjectTag GetObjectTag([In, MarshalAs(UnmanagedType.BStr)] string name);
        /// <summary>
        /// duplicatesAllowed crosses as a VARIANT_BOOL, the default for a bool on a COM interface
        /// method.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x18)]
        IChemDrawObjectTag MakeObjectTag([In, MarshalAs(UnmanagedType.BStr)] string name, [In] bool duplicatesAllowed);
    }

    /// <summary>
    /// DefaultMember("Item") together with DispId 0 on Item makes Item the default member, so
    /// late-bound callers can index the collection directly.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("D9E5D3D1-0D59-4126-B108-7D567E396FB3"), DefaultMember("Item")]
    public interface IChemDrawAltGroups : System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM. The custom marshaler turns the server's IEnumVARIANT into
        /// an IEnumerator so foreach works. The new modifier gives this declaration its own vtable
        /// slot instead of inheriting IEnumerable's.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
        new System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// Item selects by position and returns the AltGroup interface; the valid index range is
        /// set by the server.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0)]
        AltGroup Item([In] int index);
    }

    /// <summary>
    /// This collection extends the usual enumerator-plus-Item shape with keyword-based Add, Remove
    /// and GetAnnotation.
    /// </summary>
    [DefaultMember("Item"), ComImport, Guid("5910DE8D-28DB-4BF5-B0A0-4F2892428BCE"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden)]
    public interface IChemDrawAnnotations : System.Collections.IEnumerable
    {
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0)]
        Annotation Item([In] int index);
        /// <summary>
        /// Keyword and content each cross as a BSTR; whether an existing keyword is added again or
        /// replaced is up to the server.
        /// </summary>
        [DispId(0x60020005)]
        void Add([In, MarshalAs(UnmanagedType.BStr)] string Keyword, [In, MarshalAs(UnmanagedType.BStr)] string Content);
        /// <summary>
        /// Removal is keyed by keyword alone; which annotations with that keyword go is decided by
        /// the server.
        /// </summary>
        [DispId(0x60020006)]
        void Remove([In, MarshalAs(UnmanagedType.BStr)] string Keyword);
        /// <summary>
        /// Unlike Item, which selects by position, this looks an annotation up by its keyword
        /// string.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x60020007)]
        Annotation GetAnnotation([In, MarshalAs(UnmanagedType.BStr)] string Keyword);
    }
    
    /// <summary>
    /// Has the same three redeclared members and dispatch numbers as the alt group interface.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("669C0868-90B0-4469-9621-7639880698B1")]
    public interface IChemDrawArrow : IChemDrawObject
    {
        [DispId(0x13)]
        void Delete();
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x17)]
        IChemDrawObjectTag GetObjectTag([In, MarshalAs(UnmanagedType.BStr)] string name);
        [DispId(0x18)] [return: MarshalAs(UnmanagedType.Interface)]
        IChemDrawObjectTag MakeObjectTag([In, MarshalAs(UnmanagedType.BStr)] string name, [In] bool duplicatesAllowed);
    }
    /// <summary>
    /// Unlike the other collections here, Item returns the IChemDrawArrow interface itself rather
    /// than a coclass interface.
    /// </summary>
    [DefaultMember("Item"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("9B7A4878-B6B0-4EA4-A85F-CD231785AE85")]
    public interface IChemDrawArrows : System.Collections.IEnumerable
    {
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0)]
        IChemDrawArrow Item([In] int index);
    }

    /// <summary>
    /// The members after the three redeclared ones occupy vtable slots in declaration order.
    /// Reordering or inserting members would make early-bound calls land on the wrong server
    /// method.
    /// </summary>
    [ComImport, Guid("1EBA5945-0BC8-4303-85EA-1A3799FA74AC"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden)]
    public interface IChemDrawAtom : IChemDrawObject
    {
        [DispId(0x13)]
        void Delete();
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x17)]
        IChemDrawObjectTag GetObjectTag([In, MarshalAs(UnmanagedType.BStr)] string name);
        [DispId(0x18)] [return: MarshalAs(UnmanagedType.Interface)]
        IChemDrawObjectTag MakeObjectTag([In, MarshalAs(UnmanagedType.BStr)] string name, [In] bool duplicatesAllowed);
        /// <summary>
        /// The attached-atom pair uses consecutive dispatch numbers 109 and 110, and each passes
        /// the atom as an interface pointer.
        /// </summary>
        [DispId(0x6d)]
        void AddAttachedAtom([In, MarshalAs(UnmanagedType.Interface)] Atom pVal);
        [DispId(110)]
        void RemoveAttachedAtom([In, MarshalAs(UnmanagedType.Interface)] Atom pVal);
        /// <summary>
        /// The mapping members sit at dispatch numbers 130 and 131. DeleteMapping takes no atom, so
        /// which mapping it clears is decided by the server.
        /// </summary>
        [DispId(130)]
        void AddMappedAtom([In, MarshalAs(UnmanagedType.Interface)] Atom pVal);
        [DispId(0x83)]
        void DeleteMapping();
        /// <summary>
        /// Takes no arguments and returns nothing; any change shows up only in the server's
        /// objects.
        /// </summary>
        [DispId(0x8d)]
        void ExpandLabelToStructure();
    }
    /// <summary>
    /// Enumerating yields the server's atoms through the same custom marshaler, and Item returns
    /// the Atom interface.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("4A2B95A2-2332-433B-B081-39A2B87C781E"), DefaultMember("Item")]
    public interface IChemDrawAtoms : System.Collections.IEnumerable
    {
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        [DispId(0)] [return: MarshalAs(UnmanagedType.Interface)]
        Atom Item([In] int index);
    }
    
    /// <summary>
    /// Adds one member to the three shared ones; it must stay fourth in declaration order to keep
    /// its vtable slot.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("DADF0D97-73BC-4B3F-8FFD-047AF3635576")]
    public interface IChemDrawBond : IChemDrawObject
    {
        [DispId(0x13)]
        void Delete();
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x17)]
        IChemDrawObjectTag GetObjectTag([In, MarshalAs(UnmanagedType.BStr)] string name);
        [DispId(0x18)] [return: MarshalAs(UnmanagedType.Interface)]
        IChemDrawObjectTag MakeObjectTag([In, MarshalAs(UnmanagedType.BStr)] string name, [In] bool duplicatesAllowed);
        /// <summary>
        /// Takes one Atom and returns an Atom, both marshalled as interface pointers.
        /// </summary>
        [DispId(0x71)] [return: MarshalAs(UnmanagedType.Interface)]
        Atom OtherAtom([In, MarshalAs(UnmanagedType.Interface)] Atom thisAtom);
    }
    /// <summary>
    /// Here the attributes on GetEnumerator are listed in a different order, which does not change
    /// their effect.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("CF5E8FFD-2A61-4CEC-853C-BADD630FCAD6"), DefaultMember("Item")]
    public interface IChemDrawBonds : System.Collections.IEnumerable
    {
        [DispId(-4)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        new System.Collections.IEnumerator GetEnumerator();
        [DispId(0)] [return: MarshalAs(UnmanagedType.Interface)]
        Bond Item([In] int index);
    }
    
    /// <summary>
    /// Carries only the three shared members, with the same dispatch numbers as the other object
    /// interfaces.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("CB61F475-A4BC-4307-9ED3-929BC4C694A0")]
    public interface IChemDrawBracket : IChemDrawObject
    {
        [DispId(0x13)]
        void Delete();
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x17)]
        IChemDrawObjectTag GetObjectTag([In, MarshalAs(UnmanagedType.BStr)] string name);
        [DispId(0x18)] [return: MarshalAs(UnmanagedType.Interface)]
        IChemDrawObjectTag MakeObjectTag([In, MarshalAs(UnmanagedType.BStr)] string name, [In] bool duplicatesAllowed);
    }
    /// <summary>
    /// Item returns the Bracket interface under the DISPID_VALUE default member.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("F54ABF8B-12C1-43E7-BADA-33442B3FB871"), DefaultMember("Item")]
    public interface IChemDrawBrackets : System.Collections.IEnumerable
    {
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0)]
        Bracket Item([In] int index);
    }
        /// <summary>
        /// ClassInterfaceType.None stops the runtime from generating a class interface, so calls go
        /// only through the listed interfaces. The Guid serves as the CLSID the runtime uses when
        /// the class is instantiated.
        /// </summary>
        [ClassInterface(ClassInterfaceType.None), Guid("F591E00D-6C94-4D56-AC91-06EB90800089"), ComImport]
    public class GroupClass : IChemDrawGroup, Group, IChemDrawObject
    {
        /// <summary>
        /// The public extern members have no managed body; the runtime forwards each call to the
        /// matching method on the wrapped COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)]
        public virtual extern void Delete();
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x17)]
        public virtual extern IChemDrawObjectTag GetObjectTag([In, MarshalAs(UnmanagedType.BStr)] string name);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IChemDrawObjectTag MakeObjectTag([In, MarshalAs(UnmanagedType.BStr)] string name, [In] bool duplicatesAllowed);
        /// <summary>
        /// The explicit IChemDrawObject implementations route calls made through the base interface
        /// to the same COM object as the public members above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IChemDrawObject.Delete();
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        extern IChemDrawObjectTag IChemDrawObject.GetObjectTag([In, MarshalAs(UnmanagedType.BStr)] string name);
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        extern IChemDrawObjectTag IChemDrawObject.MakeObjectTag([In, MarshalAs(UnmanagedType.BStr)] string name, [In] bool duplicatesAllowed);
    }

    /// <summary>
    /// This is the coclass wrapper for the groups collection. Its Guid is the CLSID and
    /// DefaultMember makes Item the default indexer.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("FE20CC9D-7145-4D39-B409-85CA1056749F"), DefaultMember("Item"), ComImport]
    public class GroupsClass : IChemDrawGroups, Groups, System.Collections.IEnumerable
    {
        /// <summary>
        /// Mirrors the interface declaration so enumeration through the class also goes through the
        /// IEnumVARIANT marshaler.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// Returns the Group interface for the given index, with the index passed by value.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        public virtual extern Group Item([In] int index);
    }
}
