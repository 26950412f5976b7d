/*
 * Static helpers that read and write native structures through raw 32-bit words at fixed byte
 * offsets, with every pointer held as an int. They cover small pieces of standard string, stream,
 * smart-pointer, function and signal-connection behaviour, plus accessors for activation data. An
 * ActivateCheck carries a ProgInfo 96 bytes in, and the activation getters read the same product,
 * level and office-version fields that the ProgInfo getters read. The only shared state read here
 * is the static biz, which picks the path in ActivateBySelectedPath. ShowLicensingDialog is the
 * one method that touches managed UI.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using std;
using boost;
using FunctionHolder = boost.detail.function.FunctionHolder;
using MplTypeTag = boost.mpl.MplTypeTag;
using MplVisitorTag = boost.mpl.MplVisitorTag;
using VariantState = boost.detail.variant.VariantState;

internal unsafe partial class Module1
{
	/// <summary>
	/// Copies only the first 32-bit word of source into the first word of _Obj, so each slot is
	/// handled as one int-sized value.
	/// </summary>
	internal static void AssignIntValue(StorageSlot** _Obj, StorageSlot** source)
	{
		*(int*)_Obj = *(int*)source;
	}

	/// <summary>
	/// Identity helper that returns the same pointer with no conversion or copy; the other
	/// PassThrough and As helpers below work the same way, changing only the static type.
	/// </summary>
	internal static CountedHandle** PassThroughHgPointerPointer(CountedHandle** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// All four visitor entry points ignore every argument and go straight to VariantForcedReturn,
	/// so none of them copies anything into storage, whatever which or step is passed.
	/// </summary>
	internal static void VisitVariantStorage(
		int logicalWhich,
		boost.detail.variant.copy_into* visitor,
		void* storage,
		boost.detail.variant.apply_visitor_unrolled* unrolled,
		FallbackTypeHolder.has_fallback_type_ fallback,
		int step)
	{
		VariantForcedReturn();
	}

	internal static void VisitVariantStorageWide(
		int internalWhich,
		int logicalWhich,
		boost.detail.variant.copy_into* visitor,
		void* storage,
		MplTypeTag typeTag,
		FallbackTypeHolder.has_fallback_type_ fallback,
		MplVisitorTag* visitorTag,
		VariantState* state)
	{
		VariantForcedReturn();
	}

	internal static void VisitVariantStorageFallback(
		int logicalWhich,
		boost.detail.variant.copy_into* visitor,
		void* storage,
		boost.detail.variant.apply_visitor_unrolled* unrolled,
		AlternateFallbackTypeHolder.has_fallback_type_ fallback,
		int step)
	{
		VariantForcedReturn();
	}

	internal static void VisitVariantStorageFallbackWide(
		int internalWhich,
		int logicalWhich,
		boost.detail.variant.copy_into* visitor,
		void* storage,
		MplTypeTag typeTag,
		AlternateFallbackTypeHolder.has_fallback_type_ fallback,
		MplVisitorTag* visitorTag,
		VariantState* state)
	{
		VariantForcedReturn();
	}

	/// <summary>
	/// The loop stops only on exact equality, so _Last must be reachable from _First in 8-byte
	/// steps. For example, a three-element range spans 24 bytes and makes at most three release
	/// calls.
	/// </summary>
	internal static void ReleaseCountedRange(CountedHandle* _First, CountedHandle* _Last)
	{
		if (_First != _Last)
		{
			// Each element is 8 bytes, and the word at +4 is the counted reference. Empty words
			// are skipped, so slots that are zero never reach SpCountedBaseRelease. An equal first and last pointer
			// means an empty range, and nothing is touched.
			do
			{
				uint counted = (uint)*(int*)((sbyte*)_First + 4);
				if (counted != 0u)
				{
					SpCountedBaseRelease(counted);
				}

				_First = (CountedHandle*)((sbyte*)_First + 8);
			}
			while (_First != _Last);
		}
	}

	/// <summary>
	/// Stores the first word of _New_val into _Val and returns the old word as a pointer. For
	/// example, if _Val held 0x10 and _New_val held 0x20, _Val now holds 0x20 and the call returns
	/// a pointer whose value is 0x10.
	/// </summary>
	internal static StorageSlot* ExchangeIntValue(StorageSlot** _Val, void** _New_val)
	{
		int previous = *(int*)_Val;
		*(int*)_Val = *(int*)_New_val;
		return (StorageSlot*)previous;
	}

	internal static void* ToVoidPointer(ConstIterator* _It)
	{
		return _It;
	}

	internal static StorageSlot** PassThroughStoragePointer(StorageSlot** _Arg)
	{
		return _Arg;
	}

	internal static CountedHandle* PassThroughCountedHandle(CountedHandle* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Releases the word at +4 for a single element, as ReleaseCountedRange does for each element;
	/// a zero word makes the call do nothing. The word is left as it is after the release.
	/// </summary>
	internal static void ReleaseCountedHandle(CountedHandle* _Obj)
	{
		uint counted = (uint)*(int*)((sbyte*)_Obj + 4);
		if (counted != 0u)
		{
			SpCountedBaseRelease(counted);
		}
	}

	internal static CountedHandle* AsCountedHandle(void* storage)
	{
		return (CountedHandle*)storage;
	}

	internal static boost.signals2.detail.foreign_void_shared_ptr* AsForeignSharedPointer(void* storage)
	{
		return (boost.signals2.detail.foreign_void_shared_ptr*)storage;
	}

	internal static CountedHandle* PassThroughCountedHandleValue(CountedHandle* _Val)
	{
		return _Val;
	}

	internal static void* CountedHandleToVoidPointer(CountedHandle* _It)
	{
		return _It;
	}

	/// <summary>
	/// Both overloads ignore size and the tag and return _Where, so construction happens in memory
	/// the caller supplies. The tag type only selects the overload.
	/// </summary>
	internal static void* PlacementNew(uint size, void* _Where, PlacementNewScopeA.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal static void* PlacementNew(uint size, void* _Where, PlacementNewScopeB.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Forwards to the Win32 CopyFileA. A nonzero bFailIfExists makes the copy fail when
	/// lpNewFileName already exists, and a nonzero return means success.
	/// </summary>
	internal static int CopyFile(sbyte* lpExistingFileName, sbyte* lpNewFileName, int bFailIfExists)
	{
		return Module1.CopyFileA(lpExistingFileName, lpNewFileName, bFailIfExists);
	}

	/// <summary>
	/// Writes _C into _N consecutive chars and returns the start _S, not the end. For example, _N =
	/// 3 fills _S[0] to _S[2]; _N = 0 writes nothing.
	/// </summary>
	internal static char* wmemset(char* _S, [MarshalAs(UnmanagedType.U2)] char _C, uint _N)
	{
		char* cursor = _S;
		while ((uint)0 < _N)
		{
			*cursor = _C;
			cursor = cursor + 1;
			_N = _N - 1;
		}

		char* result = _S;
		return result;
	}

	/// <summary>
	/// Compares the data 4 bytes into each type_info, past its first word; the two are equal only
	/// when __std_type_info_compare returns zero.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TypeInfoEquals(type_info* _This, type_info* _Other)
	{
		return Module1.__std_type_info_compare((__std_type_info_data*)((sbyte*)_This + 4), (__std_type_info_data*)((sbyte*)_Other + 4)) == 0;
	}

	/// <summary>
	/// Writes fixed values into both fields: the first word is the product and the word at +4 is
	/// the level. InitProductAndLevel fills the same layout from its arguments.
	/// </summary>
	internal static ProgInfo.ValidProductAndLevel* InitDefaultProductAndLevel(ProgInfo.ValidProductAndLevel* entry)
	{
		*(int*)entry = 91;
		*(int*)((sbyte*)entry + 4) = 7;
		return entry;
	}

	internal static ProgInfo.ValidProductAndLevel* InitProductAndLevel(ProgInfo.ValidProductAndLevel* entry, ProdCode pc, LevCode lc)
	{
		*(int*)entry = (int)pc;
		*(int*)((sbyte*)entry + 4) = (int)lc;
		return entry;
	}

	/// <summary>
	/// ProgInfo layout used by these accessors: product at +12, level at +16, office version at
	/// +20, and two raw ints at +32 and +36.
	/// </summary>
	internal static ProdCode GetProgramProduct(ProgInfo* info)
	{
		ProdCode result = (ProdCode)(*(int*)((sbyte*)info + 12));
		return result;
	}

	internal static void SetProgramProduct(ProgInfo* info, ProdCode p)
	{
		*(int*)((sbyte*)info + 12) = (int)p;
	}

	internal static LevCode GetProgramLevel(ProgInfo* info)
	{
		LevCode result = (LevCode)(*(int*)((sbyte*)info + 16));
		return result;
	}

	internal static void SetProgramLevel(ProgInfo* info, LevCode l)
	{
		*(int*)((sbyte*)info + 16) = (int)l;
	}

	internal static OfficeVer GetProgramOfficeVersion(ProgInfo* info)
	{
		OfficeVer result = (OfficeVer)(*(int*)((sbyte*)info + 20));
		return result;
	}

	internal static int ReadProgramOffset32(ProgInfo* info)
	{
		int result = *(int*)((sbyte*)info + 32);
		return result;
	}

	internal static int ReadProgramOffset36(ProgInfo* info)
	{
		int result = *(int*)((sbyte*)info + 36);
		return result;
	}

	/// <summary>
	/// Returns true when any of the words at +16, +40 (24+16) or +64 (48+16) is nonzero; only all
	/// three being zero gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasUnsetUserFields(UserInfo* user)
	{
		return *(int*)((sbyte*)user + 24 + 16) != 0 || *(int*)((sbyte*)user + 16) != 0 || *(int*)((sbyte*)user + 48 + 16) != 0;
	}

	/// <summary>
	/// Result is the negation of fwo on the same two entries.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ActivationEntriesDiffer(ActivationRegEntry* entry, ActivationRegEntry* rhs)
	{
		return !Module1.fwo(entry, rhs);
	}

	/// <summary>
	/// ActivationRegEntry keeps one-byte flags at +144 and +145, and any nonzero byte counts as
	/// set. GetActivationUserInfo returns the address 48 bytes in, not a copy.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsActivatedFlag(ActivationRegEntry* entry)
	{
		bool result = *(sbyte*)((sbyte*)entry + 144) != 0;
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsRegisteredFlag(ActivationRegEntry* entry)
	{
		bool result = *(sbyte*)((sbyte*)entry + 145) != 0;
		return result;
	}

	internal static UserInfo* GetActivationUserInfo(ActivationRegEntry* entry)
	{
		UserInfo* result = (UserInfo*)((sbyte*)entry + 48);
		return result;
	}

	/// <summary>
	/// Reads the word at +40 (24+16), which lies before the UserInfo at +48; the result is true
	/// only when that word is zero.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasNoActivationUser(ActivationRegEntry* entry)
	{
		return *(int*)((sbyte*)entry + 24 + 16) == 0;
	}

	/// <summary>
	/// stl_type_index holds only a type_info pointer in its first word. StlTypeIndexEquals
	/// dereferences both stored pointers and compares at +4 as TypeInfoEquals does, so neither
	/// index may hold zero.
	/// </summary>
	internal static boost.typeindex.stl_type_index* SetStlTypeInfo(boost.typeindex.stl_type_index* index, type_info* data)
	{
		*(int*)index = (int)data;
		return index;
	}

	internal static type_info* GetStlTypeInfo(boost.typeindex.stl_type_index* index)
	{
		type_info* result = (type_info*)*(int*)index;
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool StlTypeIndexEquals(boost.typeindex.stl_type_index* index, boost.typeindex.stl_type_index* rhs)
	{
		return Module1.__std_type_info_compare((__std_type_info_data*)(*(int*)index + 4), (__std_type_info_data*)(*(int*)rhs + 4)) == 0;
	}

	/// <summary>
	/// The first word of function_base is zero when it is empty (see IsEmptyFunction), and its bit
	/// 0 is the flag that IsFunctionFlagSet tests. Zeroing it here does not release whatever it
	/// pointed to.
	/// </summary>
	internal static boost.function_base* ClearFunctionBase(boost.function_base* function)
	{
		*(int*)function = default(int);
		return function;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsEmptyFunction(boost.function_base* function)
	{
		return *(int*)function == 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsFunctionFlagSet(boost.function_base* function)
	{
		return (*(int*)function & 1) != 0;
	}

	/// <summary>
	/// Ownership moves: the source is zeroed, so only the target later releases the count.
	/// Anything the target held before is overwritten without release, so it should be empty on entry.
	/// </summary>
	internal static boost.detail.weak_count* MoveWeakCount(boost.detail.weak_count* target, boost.detail.weak_count* r)
	{
		*(int*)target = *(int*)r;
		*(int*)r = default(int);
		return target;
	}

	/// <summary>
	/// Exchanges the first words of the two weak counts; nothing is incremented or released, so
	/// each count simply changes sides.
	/// </summary>
	internal static void SwapWeakCount(boost.detail.weak_count* target, boost.detail.weak_count* r)
	{
		boost.detail.sp_counted_base* held = (boost.detail.sp_counted_base*)*(int*)r;
		*(int*)r = *(int*)target;
		*(int*)target = (int)held;
	}

	/// <summary>
	/// Stores the slot pointer in the visitor's first word. NoOpTrackedVisit below ignores both of
	/// its arguments.
	/// </summary>
	internal static boost.signals2.detail.tracked_objects_visitor* SetTrackedSlot(boost.signals2.detail.tracked_objects_visitor* visitor, boost.signals2.slot_base* slot)
	{
		*(int*)visitor = (int)slot;
		return visitor;
	}

	internal static void NoOpTrackedVisit(
		boost.signals2.detail.tracked_objects_visitor* visitor,
		void* target)
	{
	}

	/// <summary>
	/// After the swap, other holds the target's former handles and is then passed to
	/// ResetConnectionHandle, so the old contents of target are handled there rather than dropped.
	/// </summary>
	internal static boost.signals2.connection* AssignConnection(boost.signals2.connection* target, boost.signals2.connection* other)
	{
		boost.signals2.connection* result;
		if (other == target)
		{
			result = target;
		}
		else
		{
			// Handles the case where the target and the source are the same object, so SwapConnectionHandles never
			// reads a handle it is about to overwrite. The source is passed to ResetConnectionHandle after its
			// contents move.
			Module1.SwapConnectionHandles((ConnectionHandle*)target, (ConnectionHandle*)other);
			Module1.ResetConnectionHandle((ConnectionHandle*)other);
			result = target;
		}

		return result;
	}

	/// <summary>
	/// Works like AssignConnection, but coq runs on the target before the swap, so the target's old
	/// connection goes through coq before it moves into other.
	/// </summary>
	internal static boost.signals2.scoped_connection* AssignScopedConnection(boost.signals2.scoped_connection* target, boost.signals2.connection* other)
	{
		boost.signals2.scoped_connection* result;
		if (other == target)
		{
			result = target;
		}
		else
		{
			Module1.coq((boost.signals2.connection*)target);
			if (other != target)
			{
				Module1.SwapConnectionHandles((ConnectionHandle*)target, (ConnectionHandle*)other);
				Module1.ResetConnectionHandle((ConnectionHandle*)other);
			}

			result = target;
		}

		return result;
	}

	internal static void NoOpVoidA()
	{
	}

	internal static void NoOpVoidB()
	{
	}

	/// <summary>
	/// This helper and DisposeSlotNode, DisposeSlotHolder and DisposeListNode only forward to
	/// DestroySlotBase or ClearFunction through a reinterpreting cast.
	/// </summary>
	internal static void DisposeSlotBase(boost.signals2.slot_base* slot)
	{
		Module1.DestroySlotBase((ListNodeBase*)slot);
	}

	internal static void DisposeSlotNode(SlotNode* node)
	{
		Module1.ClearFunction((Resettable*)node);
	}

	/// <summary>
	/// Returns true for every url and for either value of initial; neither argument is read.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool OpenUrlAllowed(string url, [MarshalAs(UnmanagedType.U1)] bool initial)
	{
		return true;
	}

	internal static void ReleaseUtf8String(UTF8String* text)
	{
		Module1.gle((UTF8StringBase*)text);
	}

	/// <summary>
	/// There are three outcomes. If dyl returns anything but -1, the result is false and no attempt
	/// is made. If it returns -1 and tryToActivate is false, the result is true. Otherwise the
	/// result is the inverse of dyc; for example, dyl gives -1, tryToActivate is true and dyc
	/// returns false, so the result is true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool CheckActivation(ActivateCheck* check, [MarshalAs(UnmanagedType.U1)] bool showWarning, [MarshalAs(UnmanagedType.U1)] bool tryToActivate)
	{
		bool result;
		if (Module1.dyl(check, showWarning) != -1)
		{
			result = false;
		}
		else if (!tryToActivate)
		{
			result = true;
		}
		else
		{
			result = !Module1.dyc(check);
		}

		return result;
	}

	/// <summary>
	/// Both calls act on the subobject 80 bytes in, dzt first and then DestroyIos; the first 80
	/// bytes of state are not touched.
	/// </summary>
	internal static void ResetProgramState(ProgramState* state)
	{
		Module1.dzt((ProgramState*)((sbyte*)state + 80));
		Module1.DestroyIos((ReleaseHelper*)((sbyte*)state + 80));
	}

	/// <summary>
	/// The static biz picks the path: false calls dyo and true calls dyp, each with the same check.
	/// </summary>
	internal static ActivationReturnValue ActivateBySelectedPath(ActivateCheck* check)
	{
		return !biz ? dyo(check) : dyp(check);
	}

	/// <summary>
	/// Both this method and GetActivatedSku pass the ProgInfo at +96 and the fastFNECheck flag on
	/// unchanged.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool CheckFneActivated(ActivateCheck* check, [MarshalAs(UnmanagedType.U1)] bool fastFNECheck)
	{
		return Module1.dyq((ProgInfo*)((sbyte*)check + 96), fastFNECheck);
	}

	internal static SKUActivated GetActivatedSku(ActivateCheck* check, [MarshalAs(UnmanagedType.U1)] bool fastFNECheck)
	{
		return Module1.dyr((ProgInfo*)((sbyte*)check + 96), fastFNECheck);
	}

	/// <summary>
	/// Offsets 96+12, 96+16 and 96+20 are the ProgInfo product, level and office-version fields
	/// seen through the embedded ProgInfo.
	/// </summary>
	internal static ProdCode GetActivationProduct(ActivateCheck* check)
	{
		ProdCode result = (ProdCode)(*(int*)((sbyte*)check + 96 + 12));
		return result;
	}

	internal static LevCode GetActivationLevel(ActivateCheck* check)
	{
		LevCode result = (LevCode)(*(int*)((sbyte*)check + 96 + 16));
		return result;
	}

	internal static OfficeVer GetActivationOfficeVersion(ActivateCheck* check)
	{
		OfficeVer result = (OfficeVer)(*(int*)((sbyte*)check + 96 + 20));
		return result;
	}

	/// <summary>
	/// Returns true only for DialogResult.OK; cancelling or closing gives false. The dialog shows
	/// in the taskbar only when GetApplicationMainWindowHandle returns null. The finally block
	/// disposes the dialog even if ShowDialog throws, and the exception then propagates.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ShowLicensingDialog()
	{
		LibActivate.LicensingDialog licensingDialog = null;
		bool result;
		try
		{
			licensingDialog = new LibActivate.LicensingDialog();
			licensingDialog.ShowInTaskbar = Module1.GetApplicationMainWindowHandle() == null;
			DialogResult dialogResult = licensingDialog.ShowDialog();
			result = (dialogResult == DialogResult.OK);
		}
		finally
		{
			IDisposable disposable = licensingDialog;
			if (disposable != null)
			{
				disposable.Dispose();
			}
		}

		return result;
	}

	/// <summary>
	/// Puts back one char. It succeeds only when the get pointer is non-null and past the buffer
	/// start, and in addition _Meta is -1, or equals the previous char compared as sbyte, or bit 2
	/// of the word at +60 is clear. On success it steps back one char, writes _Meta unless it is
	/// -1, and returns _Meta, or 0 for -1. On failure it returns -1.
	/// </summary>
	internal static int UngetCharacter(StreamBuffer* buffer, int _Meta)
	{
		sbyte* current = Module1.Gptr((StreamState*)buffer);
		int result;
		if (current != null && current > Module1.Eback((StreamState*)buffer)
			&& (_Meta == -1 || (sbyte)_Meta == current[-1] || (*(int*)((sbyte*)buffer + 60) & 2) == 0))
		{
			Module1.Gbump((StreamState*)buffer, -1);
			if (_Meta != -1)
			{
				*Module1.Gptr((StreamState*)buffer) = (sbyte)_Meta;
			}

			if (_Meta != -1)
			{
				result = _Meta;
			}
			else
			{
				result = 0;
			}
		}
		else
		{
			result = -1;
		}

		return result;
	}

	internal static sbyte* GetIteratorPointer(StringIterator* iterator)
	{
		sbyte* result = (sbyte*)*(int*)iterator;
		return result;
	}

	internal static sbyte* GetStringPointer(StringPointer* pointer)
	{
		sbyte* result = (sbyte*)*(int*)pointer;
		return result;
	}

	/// <summary>
	/// Hands off the stored pointer and zeroes the holder, so the caller now owns the buffer and a
	/// later FreeManagedString passes zero. GetManagedStringPointer reads the pointer without
	/// clearing it.
	/// </summary>
	internal static sbyte* ReleaseManagedStringPointer(ManagedStringHolder* holder)
	{
		sbyte* result = (sbyte*)*(int*)holder;
		*(int*)holder = default(int);
		return result;
	}

	internal static sbyte* GetManagedStringPointer(ManagedStringHolder* holder)
	{
		sbyte* result = (sbyte*)*(int*)holder;
		return result;
	}

	internal static void FreeManagedString(ManagedStringHolder* holder)
	{
		Module1.DeleteMarshalBuffer(*(int*)holder);
	}

	/// <summary>
	/// The holder's first word receives the new buffer, and any buffer it held before is
	/// overwritten without DeleteMarshalBuffer.
	/// </summary>
	internal static ManagedStringHolder* AllocateManagedString(ManagedStringHolder* holder, uint _size)
	{
		*(int*)holder = (int)(sbyte*)Module1.NewMarshalBuffer(_size);
		return holder;
	}

	internal static void DisposeSlotHolder(Resettable* holder)
	{
		Module1.ClearFunction(holder);
	}

	internal static void DisposeListNode(ListNodeBase* node)
	{
		Module1.DestroySlotBase(node);
	}

	/// <summary>
	/// The words at 0 and 4 are the first and last element pointers, and each element is 88 bytes.
	/// For example, first 0x1000 and last 0x10B0 give 176 / 88 = 2.
	/// </summary>
	internal static uint GetContainerElementCount(ActivatedLicenseSet* set)
	{
		ContainerData* data = (ContainerData*)set;
		uint result = (uint)((*(int*)((sbyte*)data + 4) - *(int*)data) / 88);
		return result;
	}

	internal static void ClearContainer(ActivatedLicenseSet* set)
	{
		Module1.ebo(set);
	}

	/// <summary>
	/// This method and InitEmptyContainer zero all three pointer words, which is the state in which
	/// IsVectorEmpty (first word equal to second word) returns true.
	/// </summary>
	internal static ActivatedLicenseSet* InitEmptyVector(ActivatedLicenseSet* set)
	{
		*(int*)set = 0;
		*(int*)((sbyte*)set + 4) = 0;
		*(int*)((sbyte*)set + 8) = 0;
		return set;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsVectorEmpty(VectorBase* vector)
	{
		PointerStorage* ptr = (PointerStorage*)vector;
		return *(int*)ptr == *(int*)((sbyte*)ptr + 4);
	}

	internal static void InsertValidProduct(VectorBase* vector, ProgInfo.ValidProductAndLevel* _Val)
	{
		Module1.ean(vector, _Val);
	}

	internal static VectorBase* InitEmptyContainer(VectorBase* vector)
	{
		*(int*)vector = 0;
		*(int*)((sbyte*)vector + 4) = 0;
		*(int*)((sbyte*)vector + 8) = 0;
		return vector;
	}

	/// <summary>
	/// Short-string layout: while the capacity word at +20 is below 8, the chars sit inline in the
	/// buffer; from 8 upward, the first word points to heap data. For example, capacity 7 returns
	/// the buffer address itself.
	/// </summary>
	internal static char* GetStringData(StringBuffer* buffer)
	{
		char* result = (char*)buffer;
		if (8u <= (uint)*(int*)((sbyte*)buffer + 20))
		{
			result = (char*)*(int*)buffer;
		}

		return result;
	}

	/// <summary>
	/// The offset is scaled by 2 bytes per char, so _Off = 3 moves 6 bytes past the data start.
	/// </summary>
	internal static char* GetStringDataAt(StringBuffer* buffer, uint _Off)
	{
		char* result = (char*)buffer;
		if (8u <= (uint)*(int*)((sbyte*)buffer + 20))
		{
			result = (char*)*(int*)buffer;
		}

		return (char*)((sbyte*)result + (int)(_Off * 2u));
	}

	internal static StringBuffer* AppendCharacter(StringBuffer* buffer, [MarshalAs(UnmanagedType.U2)] char _Ch)
	{
		Module1.PushBackWideChar(buffer, _Ch);
		return buffer;
	}

	/// <summary>
	/// Measures _Ptr by scanning to its zero terminator, then returns what FindChars gives for the
	/// string data, the size at +16, _Off and that length. Narrow strings switch to heap data once
	/// the capacity at +20 reaches 16.
	/// </summary>
	internal static uint InsertCStringAt(BasicString* str, sbyte* _Ptr, uint _Off)
	{
		sbyte* ptr = _Ptr;
		while (*ptr != 0)
		{
			ptr++;
		}

		uint num = (uint)(int)(ptr - _Ptr);
		uint size = (uint)*(int*)((sbyte*)str + 16);
		sbyte* ptr2 = (sbyte*)str;
		if (16u <= (uint)*(int*)((sbyte*)str + 20))
		{
			ptr2 = (sbyte*)*(int*)str;
		}

		return Module1.FindChars(ptr2, size, _Off, _Ptr, num);
	}

	/// <summary>
	/// Uses the same narrow layout: inline below capacity 16, and otherwise the pointer in the
	/// first word.
	/// </summary>
	internal static sbyte* GetStringDataAtOffset(BasicString* str, uint _Off)
	{
		sbyte* ptr = (sbyte*)str;
		if (16u <= (uint)*(int*)((sbyte*)str + 20))
		{
			ptr = (sbyte*)*(int*)str;
		}

		return ptr + (int)_Off;
	}

	/// <summary>
	/// This method and GetStringEndIterator write data plus size, the address one past the last
	/// char, into b and return b.
	/// </summary>
	internal static StringPointer* GetStringEndPointer(BasicString* str, StringPointer* b)
	{
		sbyte* ptr = (sbyte*)str;
		if (16u <= (uint)*(int*)((sbyte*)str + 20))
		{
			ptr = (sbyte*)*(int*)str;
		}

		sbyte* ptr2 = ptr + *(int*)((sbyte*)str + 16);
		*(int*)b = (int)ptr2;
		return b;
	}

	internal static StringIterator* GetStringEndIterator(BasicString* str, StringIterator* b)
	{
		sbyte* ptr = (sbyte*)str;
		if (16u <= (uint)*(int*)((sbyte*)str + 20))
		{
			ptr = (sbyte*)*(int*)str;
		}

		sbyte* ptr2 = ptr + *(int*)((sbyte*)str + 16);
		*(int*)b = (int)ptr2;
		return b;
	}

	/// <summary>
	/// Passes _Right's data and its size at +16 to AppendChars on str; AssignStringFrom only
	/// delegates here.
	/// </summary>
	internal static BasicString* CopyStringFrom(BasicString* str, BasicString* _Right)
	{
		uint size = (uint)*(int*)((sbyte*)_Right + 16);
		sbyte* ptr = (sbyte*)_Right;
		if (16u <= (uint)*(int*)((sbyte*)_Right + 20))
		{
			ptr = (sbyte*)*(int*)_Right;
		}

		sbyte* _Ptr = ptr;
		return Module1.AppendChars(str, _Ptr, size);
	}

	/// <summary>
	/// _Ptr must be zero-terminated; for example, "abc" is measured as 3 and passed to AppendChars.
	/// AppendCString measures the same way but calls csq.
	/// </summary>
	internal static BasicString* AssignCString(BasicString* str, sbyte* _Ptr)
	{
		sbyte* ptr = _Ptr;
		while (*ptr != 0)
		{
			ptr++;
		}

		uint num = (uint)(int)(ptr - _Ptr);
		return Module1.AppendChars(str, _Ptr, num);
	}

	internal static BasicString* AssignStringFrom(BasicString* str, BasicString* _Right)
	{
		return Module1.CopyStringFrom(str, _Right);
	}

	internal static BasicString* AppendCString(BasicString* str, sbyte* _Ptr)
	{
		sbyte* ptr = _Ptr;
		while (*ptr != 0)
		{
			ptr++;
		}

		uint num = (uint)(int)(ptr - _Ptr);
		return Module1.csq(str, _Ptr, num);
	}

	internal static StringIterator* SetIteratorPointer(StringIterator* iterator, sbyte* pointer, std._Container_base0* container)
	{
		*(int*)iterator = (int)pointer;
		return iterator;
	}

	internal static sbyte* PassThroughCharPointer(sbyte* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Adds the 64-bit values at +0 and +8; for example, 100 and 20 give 120.
	/// </summary>
	internal static long GetSpanEnd(SpanPair* span)
	{
		long result = *(long*)span + *(long*)((sbyte*)span + 8);
		return result;
	}

	/// <summary>
	/// Subtracts _Off from the stored pointer, so a negative _Off moves it forward;
	/// RewindStringPointer does the same, and AdvancePointer adds.
	/// </summary>
	internal static StringIterator* RewindIterator(StringIterator* iterator, int _Off)
	{
		*(int*)iterator = *(int*)iterator + -_Off;
		return iterator;
	}

	internal static StringPointer* RewindStringPointer(StringPointer* pointer, int _Off)
	{
		*(int*)pointer = *(int*)pointer + -_Off;
		return pointer;
	}

	/// <summary>
	/// _Pstring is ignored, and only the pointer is stored; SetIteratorPointer likewise ignores its
	/// container.
	/// </summary>
	internal static StringPointer* InitStringPointer(StringPointer* pointer, sbyte* _Parg, std._Container_base0* _Pstring)
	{
		*(int*)pointer = (int)_Parg;
		return pointer;
	}

	/// <summary>
	/// Swaps both the body word and the count word at +4, so each handle keeps a matching pair.
	/// </summary>
	internal static void SwapConnections(ConnectionHandle* handle, ConnectionHandle* other)
	{
		int body = *(int*)handle;
		*(int*)handle = *(int*)other;
		*(int*)other = body;
		int* ownCount = (int*)((sbyte*)handle + 4);
		int* otherCount = (int*)((sbyte*)other + 4);
		int count = *otherCount;
		*otherCount = *ownCount;
		*ownCount = count;
	}

	/// <summary>
	/// A negative index is stored as -(which+1): a stored -1 decodes to 0 and -3 to 2, while a
	/// non-negative value is used as it stands. The contents start 4 bytes after the index word.
	/// </summary>
	internal static void DestroyVariantContents(FallbackTypeHolder* variant)
	{
		void* storage = (sbyte*)variant + 4;
		int which = *(int*)variant < 0 ? -(*(int*)variant + 1) : *(int*)variant;
		// Indexes 0 to 2 are the only alternatives handled. Any other index goes to VariantForcedReturn.
		switch (which)
		{
		case 0:
			Module1.DestroyWeakPtrFirst((ConnectionHandleFirst*)storage);
			break;
		case 1:
			Module1.DestroyWeakPtrSecond((ConnectionHandleSecond*)storage);
			break;
		case 2:
			Module1.DestroyForeignVoidWeakPtr((boost.signals2.detail.foreign_void_weak_ptr*)storage, 0u);
			break;
		default:
			Module1.VariantForcedReturn();
			break;
		}
	}

	internal static NodeBaseView* AsNodeBaseView(ListNodeBase* node)
	{
		return (NodeBaseView*)node;
	}

	internal static void NoOpProductPair(
		VectorBase* vector,
		ProgInfo.ValidProductAndLevel* first,
		ProgInfo.ValidProductAndLevel* last)
	{
	}

	/// <summary>
	/// Copies the old chars, puts _Ch at index _Old_size and '\0' after it, so _New_ptr needs room
	/// for _Old_size+2 chars. For example, an old size of 4 copies chars 0 to 3, writes _Ch at 4
	/// and the terminator at 5.
	/// </summary>
	internal static void BuildGrownStringBuffer(StringGrowthBuffer* buffer, char* _New_ptr, char* _Old_ptr, uint _Old_size, [MarshalAs(UnmanagedType.U2)] char _Ch)
	{
		Module1.memcpy(_New_ptr, _Old_ptr, _Old_size * 2u);
		*(char*)((sbyte*)_New_ptr + (int)(_Old_size * 2u)) = _Ch;
		*(char*)((sbyte*)_New_ptr + (int)((_Old_size + 1u) * 2u)) = '\0';
	}

	/// <summary>
	/// Writes _Count copies of _Ch and then a terminator at index _Count, so it needs _Count+1
	/// chars; _Count = 0 writes only the terminator.
	/// </summary>
	internal static void FillCharacters(StringFillBuffer* buffer, char* _New_ptr, uint _Count, [MarshalAs(UnmanagedType.U2)] char _Ch)
	{
		char* ptr = _New_ptr;
		uint remaining = _Count;
		while (remaining != 0u)
		{
			*ptr = _Ch;
			ptr++;
			remaining -= 1U;
		}

		*(char*)((sbyte*)_New_ptr + (int)(_Count * 2u)) = '\0';
	}

	/// <summary>
	/// When *_Meta is -1, num is also -1, so num == 0 is false and the result is 0; any other value
	/// is returned as it is. For example, -1 gives 0 and 65 gives 65.
	/// </summary>
	internal static int ResolveMetaValue(int* _Meta)
	{
		int num = -1;
		int result;
		if (*_Meta != -1)
		{
			result = *_Meta;
		}
		else
		{
			result = num == 0 ? 1 : 0;
		}

		return result;
	}

	/// <summary>
	/// Zero-extends, so byte 0xFF becomes 255 rather than -1 and never equals the -1 end value used
	/// in UngetCharacter.
	/// </summary>
	internal static int ToUnsignedChar(sbyte* _Ch)
	{
		return (int)(byte)(*_Ch);
	}

	/// <summary>
	/// Keeps only the low 8 bits of *_Meta.
	/// </summary>
	internal static sbyte ToSignedChar(int* _Meta)
	{
		return (sbyte)(*_Meta);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool CharEquals(sbyte* _Left, sbyte* _Right)
	{
		return *_Left == *_Right;
	}

	/// <summary>
	/// Maps the mode bits: bit 1 clear adds 4, bit 2 clear adds 2, bit 8 adds 8 and bit 4 adds 16.
	/// For example, _Mode 0 gives 6, 1 gives 2 and 3 gives 0.
	/// </summary>
	internal static int ConvertOpenMode(int _Mode)
	{
		int num = 0;
		if ((_Mode & 1) == 0)
		{
			num |= 4;
		}

		if ((_Mode & 2) == 0)
		{
			num |= 2;
		}

		if ((_Mode & 8) != 0)
		{
			num |= 8;
		}

		if ((_Mode & 4) != 0)
		{
			num |= 16;
		}

		return num;
	}

	internal static StringPointer* AdvancePointer(StringPointer* pointer, int _Off)
	{
		*(int*)pointer = *(int*)pointer + _Off;
		return pointer;
	}

	/// <summary>
	/// Masks off bit 0 with -2, the bit IsFunctionFlagSet tests, and returns the rest as a pointer;
	/// the holder itself is not changed.
	/// </summary>
	internal static FunctionHolder* ClearFunctionFlagBit(Resettable* holder)
	{
		return (FunctionHolder*)(*(int*)holder & -2);
	}

	internal static NodeBaseView* AsNodeBaseViewFromLink(NodeLinkHolder* link)
	{
		return (NodeBaseView*)link;
	}

	internal static ContainerView* AsContainerView(ActivatedLicenseSet* set)
	{
		return (ContainerView*)set;
	}

	/// <summary>
	/// Fills _Count chars as wmemset does and returns _First; _Count = 0 writes nothing.
	/// </summary>
	internal static char* FillCharsCount(char* _First, uint _Count, [MarshalAs(UnmanagedType.U2)] char _Ch)
	{
		char* ptr = _First;
		while (_Count != default(uint))
		{
			*ptr = _Ch;
			ptr++;
			_Count -= 1U;
		}

		char* result = _First;
		return result;
	}

	internal static ContainerView* AsContainerViewFromRef(ContainerRef* reference)
	{
		return (ContainerView*)reference;
	}

	/// <summary>
	/// Result is the negation of dac on the two strings.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool StringNotEquals(BasicString* _Left, BasicString* _Right)
	{
		return !Module1.dac(_Left, _Right);
	}

	internal static ConnectionHandle* PassThroughConnectionHandle(ConnectionHandle* _Arg)
	{
		return _Arg;
	}
}
