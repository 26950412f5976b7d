/*
 * Binds managed class types to COM classes for plasmid maps, markers and regions, reaction schemes
 * and steps, rectangles, and SG components and properties, so that managed code can create, hold
 * and call those COM objects. Every class is ComImport with a fixed GUID and
 * ClassInterfaceType.None, and every member is an extern, runtime-implemented method, so no
 * managed logic runs: each call is marshaled to the COM object, with arguments converted on the
 * way in and interface pointers wrapped on the way out. Most single-object classes share Delete,
 * GetObjectTag and MakeObjectTag, and three of them expose those members a second time through an
 * explicit interface implementation. Each collection class pairs a DispId 0 Item accessor with a
 * DispId -4 enumerator, and those two members are how callers get from a collection to its single
 * objects.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security;

namespace Interop.ChemDraw
{
    /// <summary>
    /// ComImport with this GUID means that `new PlasmidMapClass()` asks COM to create the class
    /// with that CLSID, and a plasmid map returned by another COM call can also be held as this
    /// type. ClassInterfaceType.None stops the runtime from building an automatic class interface,
    /// so the object is reached only through the three listed interfaces. A cast to any of them
    /// becomes a QueryInterface on the COM object, which throws InvalidCastException if the object
    /// does not support that interface.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("76D00440-1E3F-4A33-A455-503D0B18D8E3")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PlasmidMapClass : global::Interop.ChemDraw.IChemDrawPlasmidMap, global::Interop.ChemDraw.PlasmidMap, global::Interop.ChemDraw.IChemDrawObject
    {
        /// <summary>
        /// This member has no body. InternalCall with MethodCodeType.Runtime tells the runtime to
        /// forward the call to the COM object. DispId 19 is the dispatch id that late-bound callers
        /// use and must agree with the COM type; PlasmidMarkerClass and PlasmidRegionClass give
        /// their Delete the same id.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.DispIdAttribute(19)]
        public virtual extern void Delete();
        /// <summary>
        /// The name is converted to a BSTR for the call, and the interface pointer that comes back
        /// is wrapped as an IChemDrawObjectTag. A null pointer comes back as null rather than as a
        /// wrapper, so check the result before using it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.DispIdAttribute(23)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern global::Interop.ChemDraw.IChemDrawObjectTag GetObjectTag([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string name);
        /// <summary>
        /// Uses the same BSTR-in, interface-out marshaling as GetObjectTag and adds
        /// duplicatesAllowed, which is passed in only. What happens when a tag with the same name
        /// already exists, under either flag value, is decided by the COM object, because no
        /// managed check runs here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.DispIdAttribute(24)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern global::Interop.ChemDraw.IChemDrawObjectTag MakeObjectTag([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string name, [global::System.Runtime.InteropServices.InAttribute()] bool duplicatesAllowed);
        /// <summary>
        /// The marker argument is a ref marked both In and Out. The caller's current value is
        /// marshaled to COM, and whatever interface the COM side writes back replaces the caller's
        /// variable after the call. Because it is ref, the variable must be assigned before the
        /// call, and null is an allowed starting value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.DispIdAttribute(301)]
        public virtual extern void AddMarker([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.OutAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ref global::Interop.ChemDraw.PlasmidMarker retval);
        /// <summary>
        /// Uses the same in-and-out ref pattern as AddMarker, but the value passed back and forth
        /// is typed PlasmidRegion. Dispatch ids 301 and 302 keep these two members apart from ids
        /// 19, 23 and 24, which the shared object members use.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.DispIdAttribute(302)]
        public virtual extern void AddPlasmid([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.OutAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ref global::Interop.ChemDraw.PlasmidRegion retval);
        /// <summary>
        /// Explicit implementation: a call made through an IChemDrawObject reference lands here
        /// instead of on the public Delete, and the runtime issues it through that interface on the
        /// COM object. If it were removed, the matching public Delete would implement the interface
        /// member as well.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        extern void global::Interop.ChemDraw.IChemDrawObject.Delete();
        /// <summary>
        /// Explicit IChemDrawObject.GetObjectTag, with the same BSTR-in, interface-out marshaling
        /// as the public member. Which of the two runs depends only on the static type the caller
        /// holds: the class or IChemDrawObject.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        extern global::Interop.ChemDraw.IChemDrawObjectTag global::Interop.ChemDraw.IChemDrawObject.GetObjectTag([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string name);
        /// <summary>
        /// Its signature must match IChemDrawObject's declaration exactly, because an explicit
        /// implementation that no longer matches its interface member fails to compile.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        extern global::Interop.ChemDraw.IChemDrawObjectTag global::Interop.ChemDraw.IChemDrawObject.MakeObjectTag([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string name, [global::System.Runtime.InteropServices.InAttribute()] bool duplicatesAllowed);
    }
}
namespace Interop.ChemDraw
{
    /// <summary>
    /// Wraps a COM collection of plasmid maps. DefaultMemberAttribute names Item as the default
    /// member, so late-bound callers and reflection's InvokeMember with an empty name reach Item.
    /// C# gets no indexer from it, however, and must call Item(index) directly. Implementing
    /// IEnumerable lets foreach walk the collection through GetEnumerator.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Reflection.DefaultMemberAttribute("Item")]
    [global::System.Runtime.InteropServices.GuidAttribute("7CE4B1C8-4D9A-4E73-AA17-F557E504588F")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PlasmidMapsClass : global::Interop.ChemDraw.IChemDrawPlasmidMaps, global::Interop.ChemDraw.PlasmidMaps, global::System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard id for a COM collection's new-enumerator member, and
        /// FRestricted hides the member from object browsers and scripting hosts. The custom
        /// marshaler named in the MarshalAs string wraps the IEnumVARIANT that the COM object
        /// returns in a managed IEnumerator, so each MoveNext fetches the next item across COM.
        /// That string must name a type the runtime can load.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 marks the value member, which matches the DefaultMember attribute. The index
        /// crosses as a 32-bit int with no bounds check here, so whether counting starts at 0 or 1,
        /// and what an out-of-range index does, are up to the COM object. A failing HRESULT from
        /// that call is raised as an exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern global::Interop.ChemDraw.PlasmidMap Item([global::System.Runtime.InteropServices.InAttribute()] int index);
    }
}
namespace Interop.ChemDraw
{
    /// <summary>
    /// Wraps a COM plasmid marker. Unlike PlasmidMapClass, its third interface is
    /// IChemDrawObjectTag, not IChemDrawObject, so the explicit implementations below belong to
    /// that interface, and code that holds a marker as an IChemDrawObjectTag goes through them.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("5B9A46EC-14D2-4370-8102-BD929D2EF31C")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PlasmidMarkerClass : global::Interop.ChemDraw.IChemDrawPlasmidMarker, global::Interop.ChemDraw.PlasmidMarker, global::Interop.ChemDraw.IChemDrawObjectTag
    {
        /// <summary>
        /// Forwarded by the runtime like every other member in these classes; dispatch id 19
        /// matches Delete on the map and region classes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.DispIdAttribute(19)]
        public virtual extern void Delete();
        /// <summary>
        /// Takes a BSTR name and returns an IChemDrawObjectTag, as on the map. Because
        /// IChemDrawObjectTag itself declares GetObjectTag, a tag returned from this call can be
        /// queried the same way in turn.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.DispIdAttribute(23)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern global::Interop.ChemDraw.IChemDrawObjectTag GetObjectTag([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string name);
        /// <summary>
        /// Passes name and duplicatesAllowed through unchanged under dispatch id 24. No
        /// managed-side check runs, so a null name reaches the COM object as a null BSTR.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.DispIdAttribute(24)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern global::Interop.ChemDraw.IChemDrawObjectTag MakeObjectTag([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string name, [global::System.Runtime.InteropServices.InAttribute()] bool duplicatesAllowed);
        /// <summary>
        /// Explicit IChemDrawObjectTag.Delete: it runs when the marker is held through that
        /// interface, and the call goes to the COM object through IChemDrawObjectTag instead of
        /// through the public Delete above.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        extern void global::Interop.ChemDraw.IChemDrawObjectTag.Delete();
        /// <summary>
        /// Explicit IChemDrawObjectTag.GetObjectTag, with the same parameter and return marshaling
        /// as the public member. A caller holding an IChemDrawObjectTag reaches this declaration,
        /// never the public one.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        extern global::Interop.ChemDraw.IChemDrawObjectTag global::Interop.ChemDraw.IChemDrawObjectTag.GetObjectTag([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string name);
        /// <summary>
        /// Explicit IChemDrawObjectTag.MakeObjectTag. Its parameter list must stay identical to the
        /// interface's declaration for the explicit implementation to compile.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        extern global::Interop.ChemDraw.IChemDrawObjectTag global::Interop.ChemDraw.IChemDrawObjectTag.MakeObjectTag([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string name, [global::System.Runtime.InteropServices.InAttribute()] bool duplicatesAllowed);
    }
}
namespace Interop.ChemDraw
{
    /// <summary>
    /// Wraps a COM collection of plasmid markers and has the same shape as PlasmidMapsClass.
    /// Attribute order has no effect; the GUID is what ties the class to its COM counterpart, so
    /// putting this GUID on another class would bind that class to the same COM class.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("9EE05723-F95F-46C5-A648-B3C9155A131D")]
    [global::System.Reflection.DefaultMemberAttribute("Item")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PlasmidMarkersClass : global::Interop.ChemDraw.IChemDrawPlasmidMarkers, global::Interop.ChemDraw.PlasmidMarkers, global::System.Collections.IEnumerable
    {
        /// <summary>
        /// foreach over this collection ends up here. Items come back as object, so a foreach whose
        /// loop variable is PlasmidMarker casts each item, and any item that does not support that
        /// interface throws InvalidCastException in the middle of the loop.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// Returns a typed PlasmidMarker interface, unlike the enumerator's plain objects. The
        /// index is handed to the COM object unchecked, and a null pointer from COM comes back as
        /// null.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern global::Interop.ChemDraw.PlasmidMarker Item([global::System.Runtime.InteropServices.InAttribute()] int index);
    }
}
namespace Interop.ChemDraw
{
    /// <summary>
    /// Wraps a COM plasmid region. Its third interface is IChemDrawArrow, so a region can be passed
    /// to code that expects that interface, and calls made through it use the explicit
    /// IChemDrawArrow members below.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("1EF0FE04-5CBA-46DD-AF28-6063E81E71E5")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PlasmidRegionClass : global::Interop.ChemDraw.IChemDrawPlasmidRegion, global::Interop.ChemDraw.PlasmidRegion, global::Interop.ChemDraw.IChemDrawArrow
    {
        /// <summary>
        /// Called through the class or through the region interfaces, this forwards to the COM
        /// object under dispatch id 19. Calls through IChemDrawArrow go to the explicit member
        /// further down instead.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.DispIdAttribute(19)]
        public virtual extern void Delete();
        /// <summary>
        /// The BSTR name goes in, and an IChemDrawObjectTag wrapper, or null, comes out. Calls made
        /// through an IChemDrawArrow reference bypass this member and use the explicit one below.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.DispIdAttribute(23)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern global::Interop.ChemDraw.IChemDrawObjectTag GetObjectTag([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string name);
        /// <summary>
        /// Dispatch id 24 with name and flag passed in unchanged. Whether duplicates are rejected,
        /// replaced or added is decided by the COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.DispIdAttribute(24)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern global::Interop.ChemDraw.IChemDrawObjectTag MakeObjectTag([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string name, [global::System.Runtime.InteropServices.InAttribute()] bool duplicatesAllowed);
        /// <summary>
        /// Explicit IChemDrawArrow.Delete: it runs only when the region is held as an
        /// IChemDrawArrow, and the runtime issues the call through that interface on the COM
        /// object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        extern void global::Interop.ChemDraw.IChemDrawArrow.Delete();
        /// <summary>
        /// Explicit IChemDrawArrow.GetObjectTag with the same BSTR-in, interface-out marshaling.
        /// The caller's static type, class or IChemDrawArrow, decides whether this member or the
        /// public one runs.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        extern global::Interop.ChemDraw.IChemDrawObjectTag global::Interop.ChemDraw.IChemDrawArrow.GetObjectTag([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string name);
        /// <summary>
        /// Explicit IChemDrawArrow.MakeObjectTag. It must mirror the interface's declaration
        /// exactly, including the In-marked bool, to keep implementing it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        extern global::Interop.ChemDraw.IChemDrawObjectTag global::Interop.ChemDraw.IChemDrawArrow.MakeObjectTag([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string name, [global::System.Runtime.InteropServices.InAttribute()] bool duplicatesAllowed);
    }
}
namespace Interop.ChemDraw
{
    /// <summary>
    /// Wraps a COM collection of plasmid regions. As in the other collections, Item is the default
    /// member for late-bound callers, and foreach works through IEnumerable.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Reflection.DefaultMemberAttribute("Item")]
    [global::System.Runtime.InteropServices.GuidAttribute("EA5D743B-417D-493F-8711-89ACE5FB3015")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PlasmidRegionsClass : global::Interop.ChemDraw.IChemDrawPlasmidRegions, global::Interop.ChemDraw.PlasmidRegions, global::System.Collections.IEnumerable
    {
        /// <summary>
        /// Returns the region collection's IEnumVARIANT wrapped as an IEnumerator by the named
        /// custom marshaler. Each foreach iteration therefore makes a COM call, and an item that
        /// fails a typed loop variable's cast throws during the loop.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// Returns a PlasmidRegion interface for the index. The shown code does no range check, and
        /// a failing HRESULT from the COM side surfaces as an exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern global::Interop.ChemDraw.PlasmidRegion Item([global::System.Runtime.InteropServices.InAttribute()] int index);
    }
}
namespace Interop.ChemDraw
{
    /// <summary>
    /// This is a COM-created reaction scheme. Unlike most classes here, its public members declare
    /// no DispId.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("D716300D-8CBF-40FF-9C58-9CCEA0F34348")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ReactionSchemeClass : global::Interop.ChemDraw.IChemDrawReactionScheme, global::Interop.ChemDraw.ReactionScheme, global::Interop.ChemDraw.IChemDrawObject
    {
        /// <summary>
        /// With no explicit IChemDrawObject members in this class, this public Delete also
        /// implements IChemDrawObject.Delete, so calls through either the class or that interface
        /// reach this declaration.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void Delete();
        /// <summary>
        /// Implicitly implements both the reaction-scheme interfaces and
        /// IChemDrawObject.GetObjectTag. The BSTR name goes in, and an interface wrapper or null
        /// comes back.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern global::Interop.ChemDraw.IChemDrawObjectTag GetObjectTag([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string name);
        /// <summary>
        /// Likewise serves IChemDrawObject.MakeObjectTag as well as the class's own interfaces.
        /// Adding an explicit IChemDrawObject implementation later would split those calls away
        /// from this member.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern global::Interop.ChemDraw.IChemDrawObjectTag MakeObjectTag([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string name, [global::System.Runtime.InteropServices.InAttribute()] bool duplicatesAllowed);
    }
}
namespace Interop.ChemDraw
{
    /// <summary>
    /// Wraps a COM collection of reaction schemes: Item as the default member, and enumeration
    /// through IEnumerable.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Reflection.DefaultMemberAttribute("Item")]
    [global::System.Runtime.InteropServices.GuidAttribute("7D717A46-968E-47EB-B78E-C32DD437D11F")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ReactionSchemesClass : global::Interop.ChemDraw.IChemDrawReactionSchemes, global::Interop.ChemDraw.ReactionSchemes, global::System.Collections.IEnumerable
    {
        /// <summary>
        /// Wraps the COM enumerator for reaction schemes as a managed IEnumerator, so foreach can
        /// walk the collection. FRestricted only hides the member from browsers and does not stop
        /// managed callers from using it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 value member returning a ReactionScheme interface. Index meaning and
        /// out-of-range behaviour belong to the COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern global::Interop.ChemDraw.ReactionScheme Item([global::System.Runtime.InteropServices.InAttribute()] int index);
    }
}
namespace Interop.ChemDraw
{
    /// <summary>
    /// Wraps a COM reaction step. As in ReactionSchemeClass, the public members carry no DispId and
    /// there are no explicit implementations, so each public member also implements the matching
    /// IChemDrawObject member.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("B5D3587D-B25C-4019-8B48-7964BC00133B")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ReactionStepClass : global::Interop.ChemDraw.IChemDrawReactionStep, global::Interop.ChemDraw.ReactionStep, global::Interop.ChemDraw.IChemDrawObject
    {
        /// <summary>
        /// Forwards Delete to the COM object, whether the step is held as the class, as a step
        /// interface or as IChemDrawObject.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void Delete();
        /// <summary>
        /// Name marshaled as a BSTR and result wrapped as IChemDrawObjectTag. A null COM pointer
        /// becomes null.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern global::Interop.ChemDraw.IChemDrawObjectTag GetObjectTag([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string name);
        /// <summary>
        /// Passes name and duplicatesAllowed to the COM object with no managed-side checks, for
        /// every interface this class implements.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern global::Interop.ChemDraw.IChemDrawObjectTag MakeObjectTag([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string name, [global::System.Runtime.InteropServices.InAttribute()] bool duplicatesAllowed);
    }
}
namespace Interop.ChemDraw
{
    /// <summary>
    /// Wraps the collection of a reaction step's components. Unlike the other collections, its Item
    /// returns the Objects interface rather than an interface named after the collection's items.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Reflection.DefaultMemberAttribute("Item")]
    [global::System.Runtime.InteropServices.GuidAttribute("A82A4C9D-74BE-4B1F-AC36-7E787144869A")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ReactionStepComponentsClass : global::Interop.ChemDraw.IChemDrawReactionStepComponents, global::Interop.ChemDraw.ReactionStepComponents, global::System.Collections.IEnumerable
    {
        /// <summary>
        /// Wraps the components' IEnumVARIANT as a managed IEnumerator. The items arrive as object
        /// and need a cast to be used through a specific interface.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// Returns the Objects interface for the given index. What each index selects is decided by
        /// the COM object, since nothing here maps or checks it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern global::Interop.ChemDraw.Objects Item([global::System.Runtime.InteropServices.InAttribute()] int index);
    }
}
namespace Interop.ChemDraw
{
    /// <summary>
    /// Wraps a COM collection of reaction steps: Item as the default member, and enumeration
    /// through IEnumerable.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Reflection.DefaultMemberAttribute("Item")]
    [global::System.Runtime.InteropServices.GuidAttribute("A86415E5-40A4-4765-8A8A-F58627F0D0DC")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ReactionStepsClass : global::Interop.ChemDraw.IChemDrawReactionSteps, global::Interop.ChemDraw.ReactionSteps, global::System.Collections.IEnumerable
    {
        /// <summary>
        /// Standard new-enumerator member, DispId -4. The returned IEnumerator pulls each reaction
        /// step from the COM object as foreach advances.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// Returns the ReactionStep interface at the index. A failing HRESULT, such as one for a
        /// bad index, is raised as an exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern global::Interop.ChemDraw.ReactionStep Item([global::System.Runtime.InteropServices.InAttribute()] int index);
    }
}
namespace Interop.ChemDraw
{
    /// <summary>
    /// Wraps a COM rectangle. Unlike the other single-object classes, it implements only
    /// IChemDrawRect and Rect, so it has no Delete or tag members, and every method works on
    /// geometry values or other Rect and Point interfaces.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("1AE58E0F-D781-463C-A84E-A1F2B12A5072")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RectClass : global::Interop.ChemDraw.IChemDrawRect, global::Interop.ChemDraw.Rect
    {
        /// <summary>
        /// dx and dy are copied in as doubles and nothing is returned. With no out parameter, the
        /// call's only observable effect is on state held by the COM object, and no managed NaN or
        /// range check runs first.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.DispIdAttribute(101)]
        public virtual extern void Offset([global::System.Runtime.InteropServices.InAttribute()] double dx, [global::System.Runtime.InteropServices.InAttribute()] double dy);
        /// <summary>
        /// Has the same parameter list as Offset and Deflate, so only the member name and dispatch
        /// id 102 tell them apart for late-bound callers. The ids must stay distinct.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.DispIdAttribute(102)]
        public virtual extern void Inflate([global::System.Runtime.InteropServices.InAttribute()] double dx, [global::System.Runtime.InteropServices.InAttribute()] double dy);
        /// <summary>
        /// Takes two doubles and returns nothing, under dispatch id 103. Any validation of the
        /// values, including negative ones, is left to the COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.DispIdAttribute(103)]
        public virtual extern void Deflate([global::System.Runtime.InteropServices.InAttribute()] double dx, [global::System.Runtime.InteropServices.InAttribute()] double dy);
        /// <summary>
        /// Takes another Rect as an interface pointer and returns void, so no rectangle is handed
        /// back to the caller; any result stays with the COM objects involved. A null newVal is
        /// passed as a null pointer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.DispIdAttribute(104)]
        public virtual extern void Intersection([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::Interop.ChemDraw.Rect newVal);
        /// <summary>
        /// Returns a bool converted from the COM result, after passing the other Rect as an
        /// interface pointer under dispatch id 105.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.DispIdAttribute(105)]
        public virtual extern bool Overlaps([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::Interop.ChemDraw.Rect newVal);
        /// <summary>
        /// Like Intersection, this passes in another Rect and returns nothing, so whatever it
        /// computes is not returned to the caller.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.DispIdAttribute(106)]
        public virtual extern void Union([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::Interop.ChemDraw.Rect newVal);
        /// <summary>
        /// Returns a bool for the relation between this rectangle and newVal. The argument crosses
        /// as an interface pointer and is not checked for null on the managed side.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.DispIdAttribute(107)]
        public virtual extern bool IsWithin([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::Interop.ChemDraw.Rect newVal);
        /// <summary>
        /// The only member that takes a Point rather than a Rect. It passes that interface pointer
        /// in and returns the COM result as a bool.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.DispIdAttribute(108)]
        public virtual extern bool PtInRect([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::Interop.ChemDraw.Point newVal);
    }
}
namespace Interop.ChemDraw
{
    /// <summary>
    /// Wraps a COM SG component. It mixes one member with a DispId, AddProperty, with the shared
    /// object members, which have none, and those unnumbered public members also implement
    /// IChemDrawObject.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("D095719B-AD83-4124-9E61-D68712414ADA")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SGComponentClass : global::Interop.ChemDraw.IChemDrawSGComponent, global::Interop.ChemDraw.SGComponent, global::Interop.ChemDraw.IChemDrawObject
    {
        /// <summary>
        /// Uses the same in-and-out ref pattern as AddMarker: the caller's SGProperty variable,
        /// which may start as null, is sent to COM and replaced by whatever interface comes back.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.DispIdAttribute(201)]
        public virtual extern void AddProperty([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.OutAttribute()][global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ref global::Interop.ChemDraw.SGProperty retval);
        /// <summary>
        /// Has no DispId, unlike Delete on the plasmid classes. It forwards to the COM object and
        /// also serves IChemDrawObject.Delete, because no explicit implementation exists.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void Delete();
        /// <summary>
        /// Marshals the name as a BSTR and wraps the returned interface pointer as an
        /// IChemDrawObjectTag, returning null for a null pointer. It also implements the
        /// IChemDrawObject member.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern global::Interop.ChemDraw.IChemDrawObjectTag GetObjectTag([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string name);
        /// <summary>
        /// Passes name and duplicatesAllowed straight through; the tag rules are entirely on the
        /// COM side.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern global::Interop.ChemDraw.IChemDrawObjectTag MakeObjectTag([global::System.Runtime.InteropServices.InAttribute()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string name, [global::System.Runtime.InteropServices.InAttribute()] bool duplicatesAllowed);
    }
}
namespace Interop.ChemDraw
{
    /// <summary>
    /// Wraps a COM collection of SG components: Item as the default member, and enumeration through
    /// IEnumerable. The attribute order differs from the other collections but has no effect.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("EFB33EB3-5046-49BB-90CC-BF0D6D7AC9E7")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Reflection.DefaultMemberAttribute("Item")]
    public class SGComponentsClass : global::Interop.ChemDraw.IChemDrawSGComponents, global::Interop.ChemDraw.SGComponents, global::System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 new-enumerator member whose IEnumVARIANT is wrapped by the named custom
        /// marshaler. Items come back as object and are cast to SGComponent by a typed foreach.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// Returns the SGComponent interface at the index. No managed bounds check runs, so
        /// out-of-range handling belongs to the COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern global::Interop.ChemDraw.SGComponent Item([global::System.Runtime.InteropServices.InAttribute()] int index);
    }
}
namespace Interop.ChemDraw
{
    /// <summary>
    /// Wraps a COM collection of SG properties, the kind of object that
    /// SGComponentClass.AddProperty hands back. Like the other collections, it offers Item as the
    /// default member and enumeration through IEnumerable.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("CFB33EB9-5046-49BB-90CC-BF0D6D7AC9E7")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Reflection.DefaultMemberAttribute("Item")]
    public class SGPropertiesClass : global::Interop.ChemDraw.IChemDrawSGProperties, global::Interop.ChemDraw.SGProperties, global::System.Collections.IEnumerable
    {
        /// <summary>
        /// Wraps the COM enumerator of SG properties. Each MoveNext crosses into COM, so changing
        /// the collection during a foreach has whatever effect the COM enumerator gives it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// Returns the SGProperty interface for the index, or null if the COM side returns a null
        /// pointer. A failing HRESULT becomes an exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern global::Interop.ChemDraw.SGProperty Item([global::System.Runtime.InteropServices.InAttribute()] int index);
    }
}
