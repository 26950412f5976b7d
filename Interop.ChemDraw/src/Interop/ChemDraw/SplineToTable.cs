/*
 * Lets managed code call COM objects for drawing shapes (spline, stoichiometry grid, symbol, TLC
 * plate, table) and for the collections that enumerate and index them. Each class is a
 * runtime-callable wrapper, and every method is extern with no managed body, so the runtime
 * forwards each call to the COM object behind the wrapper and marshals the arguments and results.
 * Collections hand out shape objects through Item and GetEnumerator. Each shape class shares the
 * IChemDrawObject tag and Delete members. No member preserves signatures, so a failing HRESULT
 * from the COM side arrives as an exception rather than a return code.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Interop.ChemDraw
{
	/// <summary>
	/// ComImport means instances come from COM rather than from managed constructors, and with
	/// ClassInterfaceType.None no class interface is generated, so the object is reached through
	/// its listed interfaces.
	/// </summary>
	[ComImport]
	[Guid("38546A41-B786-4183-B25B-0A043CD34E92")]
	[ClassInterface(ClassInterfaceType.None)]
	public class SplineClass : IChemDrawSpline, Interop.ChemDraw.Spline, IChemDrawObject
	{
		/// <summary>
		/// GetObjectTag, Delete and MakeObjectTag use DispIds 23, 19 and 24 in every object class
		/// here, so a late-bound caller using dispatch IDs reaches the same member on a spline,
		/// grid, symbol, plate or table; the name travels as a BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(23)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IChemDrawObjectTag GetObjectTag([In][MarshalAs(UnmanagedType.BStr)] string name);

		/// <summary>
		/// Explicit IChemDrawObject members answer calls made through an IChemDrawObject reference.
		/// Both routes reach the same COM object, so deleting through either one invalidates the
		/// wrapper for the other.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IChemDrawObject.Delete();

		/// <summary>
		/// This explicit form has no DispId of its own and takes its dispatch details from the
		/// IChemDrawObject declaration.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern IChemDrawObjectTag IChemDrawObject.GetObjectTag([In][MarshalAs(UnmanagedType.BStr)] string name);

		/// <summary>
		/// duplicatesAllowed has no MarshalAs, so COM interop passes it as a VARIANT_BOOL; whether
		/// a second tag with the same name is made or refused is decided on the COM side.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern IChemDrawObjectTag IChemDrawObject.MakeObjectTag([In][MarshalAs(UnmanagedType.BStr)] string name, [In] bool duplicatesAllowed);

		/// <summary>
		/// The public form is what a call on a SplineClass-typed variable binds to, and DispId 19
		/// lets late-bound callers reach it by number.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(19)]
		public virtual extern void Delete();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(24)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IChemDrawObjectTag MakeObjectTag([In][MarshalAs(UnmanagedType.BStr)] string name, [In] bool duplicatesAllowed);

		/// <summary>
		/// The index and the Point interface pointer go to the COM object unchanged; no bounds
		/// check happens in managed code, so an out-of-range index is reported by the COM side and
		/// surfaces as an exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(103)]
		public virtual extern void SetPoint([In] int index, [In][MarshalAs(UnmanagedType.Interface)] Interop.ChemDraw.Point newVal);

		/// <summary>
		/// The result arrives as a COM interface reference wrapped for managed use; as with
		/// SetPoint, range checks on the index are left to the COM object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(102)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Interop.ChemDraw.Point GetPoint([In] int index);
	}

	/// <summary>
	/// DefaultMember("Item") marks Item as the default member for reflection-based and late-bound
	/// callers, matching DispId(0) on Item; C# callers still write Item(index) because no indexer
	/// is declared.
	/// </summary>
	[ComImport]
	[Guid("F071819C-A542-45BC-B489-C195F18EBDC8")]
	[DefaultMember("Item")]
	[ClassInterface(ClassInterfaceType.None)]
	public class SplinesClass : IChemDrawSplines, Interop.ChemDraw.Splines, System.Collections.IEnumerable
	{
		/// <summary>
		/// DispId -4 is the standard enumerator slot; the custom marshaler turns the COM
		/// IEnumVARIANT into a managed IEnumerator so foreach works over the collection, and
		/// FRestricted hides the member from type-library browsers. Each item comes back typed as
		/// object and needs a cast to Spline.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		public virtual extern System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// The index base and range are the COM object's rules; nothing here checks them, and a
		/// failing call arrives as an exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(0)]
		public virtual extern Interop.ChemDraw.Spline Item([In] int index);
	}

	/// <summary>
	/// The stoichiometry grid wrapper offers only the shared IChemDrawObject members here: tag
	/// lookup, tag creation and Delete.
	/// </summary>
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("E095719B-AD83-4124-9E61-D68712414ADA")]
	public class StoichiometryGridClass : IChemDrawStoichiometryGrid, Interop.ChemDraw.StoichiometryGrid, IChemDrawObject
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(23)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IChemDrawObjectTag GetObjectTag([In][MarshalAs(UnmanagedType.BStr)] string name);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IChemDrawObject.Delete();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern IChemDrawObjectTag IChemDrawObject.GetObjectTag([In][MarshalAs(UnmanagedType.BStr)] string name);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern IChemDrawObjectTag IChemDrawObject.MakeObjectTag([In][MarshalAs(UnmanagedType.BStr)] string name, [In] bool duplicatesAllowed);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(19)]
		public virtual extern void Delete();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(24)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IChemDrawObjectTag MakeObjectTag([In][MarshalAs(UnmanagedType.BStr)] string name, [In] bool duplicatesAllowed);
	}

	/// <summary>
	/// Follows the same enumerator and default Item pattern as SplinesClass, yielding
	/// StoichiometryGrid items.
	/// </summary>
	[ComImport]
	[Guid("EFB33EB9-5046-49BB-90CC-BF0D6D7AC9E7")]
	[ClassInterface(ClassInterfaceType.None)]
	[DefaultMember("Item")]
	public class StoichiometryGridsClass : IChemDrawStoichiometryGrids, Interop.ChemDraw.StoichiometryGrids, System.Collections.IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		public virtual extern System.Collections.IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(0)]
		public virtual extern Interop.ChemDraw.StoichiometryGrid Item([In] int index);
	}

	/// <summary>
	/// Implements both IChemDrawTextStyles and Styles, and its Item returns Style, so both
	/// interface names reach one collection.
	/// </summary>
	[ComImport]
	[Guid("FE08FBDD-8925-44F7-84C0-08F9E5A56FC8")]
	[DefaultMember("Item")]
	[ClassInterface(ClassInterfaceType.None)]
	public class StylesClass : IChemDrawTextStyles, Interop.ChemDraw.Styles, System.Collections.IEnumerable
	{
		/// <summary>
		/// This enumerator is marshalled the same way as in the other collections, and its Current
		/// values are Style objects typed as object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(-4)]
		public virtual extern System.Collections.IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Interop.ChemDraw.Style Item([In] int index);
	}

	/// <summary>
	/// The symbol wrapper has the same members and dispatch IDs as the grid wrapper above.
	/// </summary>
	[ComImport]
	[Guid("8312EA2F-E7BA-48D0-A45A-6A0933C471E1")]
	[ClassInterface(ClassInterfaceType.None)]
	public class SymbolClass : IChemDrawSymbol, Interop.ChemDraw.Symbol, IChemDrawObject
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(23)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IChemDrawObjectTag GetObjectTag([In][MarshalAs(UnmanagedType.BStr)] string name);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IChemDrawObject.Delete();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern IChemDrawObjectTag IChemDrawObject.GetObjectTag([In][MarshalAs(UnmanagedType.BStr)] string name);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern IChemDrawObjectTag IChemDrawObject.MakeObjectTag([In][MarshalAs(UnmanagedType.BStr)] string name, [In] bool duplicatesAllowed);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(19)]
		public virtual extern void Delete();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(24)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IChemDrawObjectTag MakeObjectTag([In][MarshalAs(UnmanagedType.BStr)] string name, [In] bool duplicatesAllowed);
	}

	/// <summary>
	/// Holds Symbol items and follows the same enumerator and Item pattern.
	/// </summary>
	[ComImport]
	[Guid("E851F28B-2E49-499D-8EE2-0235192AE3FF")]
	[ClassInterface(ClassInterfaceType.None)]
	[DefaultMember("Item")]
	public class SymbolsClass : IChemDrawSymbols, Interop.ChemDraw.Symbols, System.Collections.IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(-4)]
		public virtual extern System.Collections.IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Interop.ChemDraw.Symbol Item([In] int index);
	}

	/// <summary>
	/// A collection of lanes; AddLane on TLCPlateClass below hands a TLCLane back through its ref
	/// parameter.
	/// </summary>
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("55B4E3B9-38D6-43A8-A2B2-BA9AEC55774A")]
	[DefaultMember("Item")]
	public class TLCLanesClass : IChemDrawTLCLanes, Interop.ChemDraw.TLCLanes, System.Collections.IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(-4)]
		public virtual extern System.Collections.IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(0)]
		public virtual extern Interop.ChemDraw.TLCLane Item([In] int index);
	}

	/// <summary>
	/// The plate wrapper adds AddLane to the shared object members.
	/// </summary>
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("F095719B-AD83-4124-9E61-E68712414ADA")]
	public class TLCPlateClass : IChemDrawTLCPlate, Interop.ChemDraw.TLCPlate, IChemDrawObject
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(23)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IChemDrawObjectTag GetObjectTag([In][MarshalAs(UnmanagedType.BStr)] string name);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IChemDrawObject.Delete();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern IChemDrawObjectTag IChemDrawObject.GetObjectTag([In][MarshalAs(UnmanagedType.BStr)] string name);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern IChemDrawObjectTag IChemDrawObject.MakeObjectTag([In][MarshalAs(UnmanagedType.BStr)] string name, [In] bool duplicatesAllowed);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(19)]
		public virtual extern void Delete();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(24)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IChemDrawObjectTag MakeObjectTag([In][MarshalAs(UnmanagedType.BStr)] string name, [In] bool duplicatesAllowed);

		/// <summary>
		/// The ref parameter is marshalled both ways: the variable's lane reference is sent in, and
		/// whatever reference the COM side writes back replaces it. Callers therefore read the
		/// result from the variable, since there is no return value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(201)]
		public virtual extern void AddLane([In][Out][MarshalAs(UnmanagedType.Interface)] ref Interop.ChemDraw.TLCLane retval);
	}

	/// <summary>
	/// Plates collection, with the same marshalled enumeration and default Item as the others.
	/// </summary>
	[ComImport]
	[Guid("FFB33EB9-5046-49BB-90CC-AF0D6D7AC9E7")]
	[ClassInterface(ClassInterfaceType.None)]
	[DefaultMember("Item")]
	public class TLCPlatesClass : IChemDrawTLCPlates, Interop.ChemDraw.TLCPlates, System.Collections.IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(-4)]
		public virtual extern System.Collections.IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Interop.ChemDraw.TLCPlate Item([In] int index);
	}

	/// <summary>
	/// A collection of spots; no class in this file creates spots.
	/// </summary>
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("B14BC1B9-3BDC-4E2D-96D1-E818006CB93A")]
	[DefaultMember("Item")]
	public class TLCSpotsClass : IChemDrawTLCSpots, Interop.ChemDraw.TLCSpots, System.Collections.IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(-4)]
		public virtual extern System.Collections.IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Interop.ChemDraw.TLCSpot Item([In] int index);
	}

	/// <summary>
	/// The table wrapper adds row and column editing to the shared object members, and each of
	/// these calls forwards a single int.
	/// </summary>
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("2735B589-211C-4B67-9A4B-25BD464C2478")]
	public class TableClass : IChemDrawTable, Interop.ChemDraw.Table, IChemDrawObject
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(23)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IChemDrawObjectTag GetObjectTag([In][MarshalAs(UnmanagedType.BStr)] string name);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IChemDrawObject.Delete();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern IChemDrawObjectTag IChemDrawObject.GetObjectTag([In][MarshalAs(UnmanagedType.BStr)] string name);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern IChemDrawObjectTag IChemDrawObject.MakeObjectTag([In][MarshalAs(UnmanagedType.BStr)] string name, [In] bool duplicatesAllowed);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(19)]
		public virtual extern void Delete();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(24)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IChemDrawObjectTag MakeObjectTag([In][MarshalAs(UnmanagedType.BStr)] string name, [In] bool duplicatesAllowed);

		/// <summary>
		/// The row number is forwarded as is; which values are valid and where the row lands are
		/// decided by the COM object, with failures raised as exceptions.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(102)]
		public virtual extern void AddRow([In] int newRowNum);

		/// <summary>
		/// Column counterpart of AddRow, under DispId 103, with validation likewise left to the COM
		/// object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(103)]
		public virtual extern void AddColumn([In] int newColumnNum);

		/// <summary>
		/// Each call is a separate COM request, so in a loop of deletions each number is read
		/// against the table as the previous call left it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(104)]
		public virtual extern void DeleteRow([In] int rowNum);

		/// <summary>
		/// Column counterpart of DeleteRow, with the same per-call behaviour in loops.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(105)]
		public virtual extern void DeleteColumn([In] int columnNum);
	}
}
