/*
 * Collects small pointer-level helpers for a JSON-to-property-tree reader and the containers
 * around it. Many helpers reinterpret a pointer, read or write the first pointer-sized slot of an
 * object, or return an argument unchanged, and many release hooks have empty bodies. The real
 * logic sits in a few places: UTF-16 surrogate arithmetic, layer-buffer allocation with its count
 * cap and 4096-byte split, locale-based case-insensitive character ordering, two parse-or-report
 * wrappers, and several 8-byte swaps. Many node, iterator and bind objects are treated as one
 * pointer held in their first eight bytes, so a value written by one helper, such as
 * AssignNodeLink, is exactly what a reader such as ReadFcNode returns. Comparisons on ow and oc
 * values order them by a 64-bit word read as an unsigned number.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// This is only a cast, with no check that a really refers to an en node, so the caller must
    /// guarantee the layout.
    /// </summary>
    internal static unsafe boost.multi_index.detail.en* AsNodeBase(boost.iterators.ob* a)
    {
        return (boost.multi_index.detail.en*)a;
    }

    /// <summary>
    /// Reads the first eight bytes of the dw object as a char pointer; DifferenceOfPointers and
    /// AssignDwPointer use the same slot.
    /// </summary>
    internal static unsafe sbyte* ReadBytePointer(std.dw* a)
    {
        return *(sbyte**)a;
    }

    /// <summary>
    /// Subtracts the leading pointers of two dw objects as signed 64-bit integers, so the result is
    /// a byte distance. Slots holding 0x1010 and 0x1000 give 16, and swapping the arguments gives
    /// -16. Both must point into the same buffer for the result to mean anything.
    /// </summary>
    internal static unsafe long DifferenceOfPointers(std.dw* a, std.dw* _Right)
    {
        return *(long*)a - *(long*)_Right;
    }

    /// <summary>
    /// Loads the service pointer kept in the ql object's first slot; a zero slot comes back as a
    /// null pointer.
    /// </summary>
    internal static unsafe LocatableService* ReadServicePointer(std.ql* a)
    {
        return *(LocatableService**)a;
    }

    internal static unsafe void* ToVoidPointer(boost.lo* a)
    {
        return a;
    }

    /// <summary>
    /// Returns the hw pointer held in the fc's leading slot, the same slot that ReadFcNode reads as
    /// a pf pointer.
    /// </summary>
    internal static unsafe std.hw* ReadHeaderPointer(boost.multi_index.detail.fc* a)
    {
        return *(std.hw**)a;
    }

    /// <summary>
    /// Tests only the first byte of the object, the byte that InitOptionalEmpty and
    /// InitOptionalValue set to 0 before construction. U1 marshalling returns the result as a
    /// single byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsZeroByte(boost.nm* a)
    {
        return *(byte*)a == 0;
    }

    /// <summary>
    /// Clears the leading byte, the one IsZeroByte tests, and then builds the stored string from
    /// val through ConstructOptionalString64, viewing a as the nn layout. InitOptionalValue
    /// performs the same two steps on an nn directly.
    /// </summary>
    internal static unsafe boost.nm* InitOptionalEmpty(boost.nm* a, std.gy* val)
    {
        *(sbyte*)a = 0;
        ConstructOptionalString64((boost.optional_detail.nn*)a, val);
        return a;
    }

    /// <summary>
    /// The a argument is never read. Only b changes, because node is stored in its first pointer
    /// slot, and b is returned so calls can be chained. AssignNodeLink performs the same store
    /// without the extra parameter.
    /// </summary>
    internal static unsafe boost.multi_index.detail.fc* StoreNodeLink(boost.multi_index.detail.oo* a, boost.multi_index.detail.fc* b, boost.multi_index.detail.pf* node)
    {
        *(boost.multi_index.detail.pf**)b = node;
        return b;
    }

    internal static unsafe void ReleaseParserDetail(boost.property_tree.json_parser.detail.rd* a)
    {
    }

    internal static unsafe void ReleaseReader(boost.property_tree.json_parser.detail.re* a)
    {
    }

    internal static unsafe void ResetJsonReader(boost.property_tree.json_parser.detail.re* a)
    {
    }

    internal static unsafe void ReleaseJsonLayers(boost.property_tree.json_parser.detail.pg* a)
    {
    }

    internal static unsafe void ClearJsonLayers(boost.property_tree.json_parser.detail.pg* a)
    {
        // Same body as ResetJsonLayers: both pass the pg object to gqr unchanged.
        gqr(a);
    }

    internal static unsafe boost.multi_index.detail.fc* AssignNodeLink(boost.multi_index.detail.fc* a, boost.multi_index.detail.pf* node_)
    {
        *(boost.multi_index.detail.pf**)a = node_;
        return a;
    }

    /// <summary>
    /// The init_value_tag argument only selects this overload, and its value is never read.
    /// </summary>
    internal static unsafe boost.optional_detail.nn* InitOptionalValue(boost.optional_detail.nn* a, boost.optional_detail.init_value_tag __unnamed000, std.gy* val)
    {
        *(sbyte*)a = 0;
        ConstructOptionalString64(a, val);
        return a;
    }

    internal static unsafe void FinalizeJsonTree(boost.property_tree.json_parser.detail.pg* a)
    {
    }

    internal static unsafe std.gy* AsValueStorage(boost.optional_detail.ox* a)
    {
        return (std.gy*)a;
    }

    /// <summary>
    /// Joins the low ten bits of each half, high half first, and adds 0x10000. For high 0xD83D and
    /// low 0xDE00, (0x03D &lt;&lt; 10) | 0x200 = 0xF600, and adding 0x10000 gives 0x1F600. Nothing
    /// is validated here, and bits above the low ten of either input are dropped.
    /// </summary>
    internal static uint CombineSurrogatePair(uint high, uint low)
    {
        return ((high & 1023u) << 10 | low & 1023u) + 65536u;
    }

    /// <summary>
    /// Clears the low ten bits and compares the rest with 0xDC00, so for 16-bit inputs exactly
    /// 0xDC00 through 0xDFFF return true; 0xDBFF returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsLowSurrogate(uint codepoint)
    {
        return (codepoint & 64512u) == 56320u;
    }

    /// <summary>
    /// Uses the same mask as IsLowSurrogate but compares against 0xD800, so for 16-bit inputs
    /// 0xD800 through 0xDBFF are accepted.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsHighSurrogate(uint codepoint)
    {
        return (codepoint & 64512u) == 55296u;
    }

    internal static unsafe void NoOpSwapLayers(std.pu* a, boost.property_tree.json_parser.detail.pg.layer* left, boost.property_tree.json_parser.detail.pg.layer* right)
    {
    }

    /// <summary>
    /// Passes the pu container and the layer to add on to grd; InsertLayer keeps no state of its
    /// own.
    /// </summary>
    internal static unsafe void InsertLayer(std.pu* a, boost.property_tree.json_parser.detail.pg.layer* _Val)
    {
        grd(a, _Val);
    }

    /// <summary>
    /// Erasing from position zero removes the whole contents rather than a suffix.
    /// </summary>
    internal static unsafe void ClearValueState(std.gy* a)
    {
        EraseFrom64(a, 0ul);
    }

    /// <summary>
    /// AsPropertyTreeStorage and AsPropertyTreeView are the same cast: both treat the start of the
    /// dq object as a gy value.
    /// </summary>
    internal static unsafe std.gy* AsPropertyTreeStorage(boost.property_tree.dq* a)
    {
        return (std.gy*)a;
    }

    internal static unsafe std.gy* AsPropertyTreeView(boost.property_tree.dq* a)
    {
        return (std.gy*)a;
    }

    /// <summary>
    /// ReadIteratorPointer, ReadEndIteratorPointer and ReadEzPointer all load the same first slot,
    /// so begin or end depends only on which iterator the caller passes.
    /// </summary>
    internal static unsafe sbyte* ReadIteratorPointer(std.ez* _It)
    {
        return *(sbyte**)_It;
    }

    internal static unsafe sbyte* ReadEndIteratorPointer(std.ez* _It)
    {
        return *(sbyte**)_It;
    }

    internal static unsafe void SwapOptionalStates(std.gy* left, std.gy* right)
    {
        // Ends in SwapString64, the same call used by SwapValueHandles and SwapValuePair.
        SwapOptionalHandles(left, right);
    }

    /// <summary>
    /// The bool parameter is ignored. Only the address of rhs is stored and nothing is copied, so
    /// the ps object refers to the caller's tree.
    /// </summary>
    internal static unsafe boost.ps* AssignPropertyRef(boost.ps* a, boost.property_tree.dq* rhs, [MarshalAs(UnmanagedType.U1)] bool __unnamed001)
    {
        *(boost.property_tree.dq**)a = rhs;
        return a;
    }

    /// <summary>
    /// Both arguments are viewed as fc nodes and compared by gxx, while the eq tag only picks the
    /// overload. IteratorEquals, near the end of this class, applies the same comparison to rc
    /// iterators.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ConstAssocIteratorEquals(boost.property_tree.dq.const_assoc_iterator* f1, boost.property_tree.dq.const_assoc_iterator* f2, boost.mpl.eq __unnamed002)
    {
        return gxx((boost.multi_index.detail.fc*)f1, (boost.multi_index.detail.fc*)f2);
    }

    /// <summary>
    /// Passes 1 as the second argument of delete, along with the pointee.
    /// </summary>
    internal static unsafe void DeleteTrackablePointee(boost.signals2.detail.trackable_pointee* x)
    {
        delete(x, 1ul);
    }

    internal static unsafe std._Facet_base** IdentityFacetPointer(std._Facet_base** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void NoOpRangeRelease(std.dw* _First, std.dw* _Last)
    {
    }

    internal static unsafe std.rh* CopyRhPointer(std.rh* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Dereferences p once; the eq tag is unused.
    /// </summary>
    internal static unsafe boost.multi_index.detail.oc* ReadOcPointer(boost.multi_index.detail.oc** p, boost.mpl.eq __unnamed001)
    {
        return *p;
    }

    internal static unsafe void* IteratorToVoidPointer(std.hw* _It)
    {
        return _It;
    }

    internal static unsafe std.hw* IdentityHwPointer(std.hw* _Arg)
    {
        return _Arg;
    }

    internal static unsafe boost.multi_index.detail.ow* ReadOwPointer(boost.multi_index.detail.ow** p, boost.mpl.eq __unnamed001)
    {
        return *p;
    }

    internal static unsafe boost.multi_index.detail.ow* ReadOwIterator(boost.multi_index.detail.ow** _It)
    {
        return *_It;
    }

    internal static unsafe void NoOpOwRangeRelease(boost.multi_index.detail.ow** _First, boost.multi_index.detail.ow** _Last)
    {
    }

    /// <summary>
    /// Orders two ow values by their first eight bytes read as unsigned integers, and the ey object
    /// a is not consulted. CompareOwPointers and LessThanOwValues use the same rule, so all three
    /// agree.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LessThanOwPointers(std.ey* a, boost.multi_index.detail.ow* _Left, boost.multi_index.detail.ow* _Right)
    {
        return *(ulong*)_Left < *(ulong*)_Right;
    }

    /// <summary>
    /// Copies the pointer value at _UIt into _It without touching what it points to.
    /// </summary>
    internal static unsafe void CopyOwIterator(boost.multi_index.detail.ow** _It, boost.multi_index.detail.ow** _UIt)
    {
        *_It = *_UIt;
    }

    internal static unsafe sbyte* IdentitySBytePointer(sbyte* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Stores the pg pointer in a's first slot, where ReadJsonFromFq and ReadJsonFromBind read it
    /// back.
    /// </summary>
    internal static unsafe boost.fq* AssignJsonRef(boost.fq* a, boost.property_tree.json_parser.detail.pg* t)
    {
        *(boost.property_tree.json_parser.detail.pg**)a = t;
        return a;
    }

    /// <summary>
    /// Calls gtb with the DoNothing handler. A false result passes msg to gpy together with the
    /// same b, and a true result returns with nothing more done. ParseOrReportRd follows the same
    /// pattern using gwh and an rd handler.
    /// </summary>
    internal static unsafe void ParseOrReport(boost.property_tree.json_parser.detail.qy* b, g.fg p, sbyte* msg, boost.property_tree.json_parser.detail.qy.DoNothing* a)
    {
        if (!gtb(b, p, a))
        {
            gpy(b, msg);
        }
    }

    internal static unsafe boost.property_tree.json_parser.detail.pg.layer* IdentityLayerPointer(boost.property_tree.json_parser.detail.pg.layer* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void NoOpDeallocateLayer(std.qm* __unnamed000, boost.property_tree.json_parser.detail.pg.layer* _Ptr)
    {
    }

    internal static unsafe boost.property_tree.json_parser.detail.pg.layer* ReturnLayerPointer(boost.property_tree.json_parser.detail.pg.layer* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void NoOpDoNothing(boost.property_tree.json_parser.detail.qy.DoNothing* a, sbyte ch)
    {
    }

    /// <summary>
    /// Performs the same store as AssignJsonRef.
    /// </summary>
    internal static unsafe boost.fq* BindJsonRef(boost.fq* a, boost.property_tree.json_parser.detail.pg* t)
    {
        *(boost.property_tree.json_parser.detail.pg**)a = t;
        return a;
    }

    /// <summary>
    /// Copies the pointer that t refers to, not t itself; AssignRySBytePointer instead stores its
    /// argument directly.
    /// </summary>
    internal static unsafe boost._bi.fv* AssignBindSByte(boost._bi.fv* a, sbyte** t)
    {
        *(sbyte**)a = *t;
        return a;
    }

    internal static unsafe boost._bi.fw* AssignBindQx(boost._bi.fw* a, boost.property_tree.json_parser.detail.qx** t)
    {
        *(boost.property_tree.json_parser.detail.qx**)a = *t;
        return a;
    }

    /// <summary>
    /// The guard keeps _Count * 16 within 64 bits, because the cap is the largest count whose
    /// product with sixteen still fits; MaxLayerCount returns the same value. With 16 bytes per
    /// layer, 10 layers request 160 bytes through new, and 256 layers request exactly 4096 bytes
    /// through the large-block path.
    /// </summary>
    internal static unsafe boost.property_tree.json_parser.detail.pg.layer* AllocateLayers(std.qm* a, ulong _Count)
    {
        if (_Count > 1152921504606846975ul)
        {
            ThrowLengthError64();
        }
        ulong size = _Count * 16ul;
        void* memory;
        // Requests of 4096 bytes or more go through AllocateLargeBlock64, and smaller ones through new. A count of
        // zero allocates nothing and returns null.
        if (size >= 4096ul)
        {
            memory = AllocateLargeBlock64(size);
        }
        else if (size != 0ul)
        {
            memory = @new(size);
        }
        else
        {
            memory = null;
        }
        return (boost.property_tree.json_parser.detail.pg.layer*)memory;
    }

    /// <summary>
    /// Compares this node with x by the leading unsigned 64-bit word, the same key that
    /// LessThanOwPointers uses.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LessThanOwValues(boost.multi_index.detail.ow* a, boost.multi_index.detail.ow* x)
    {
        return *(ulong*)a < *(ulong*)x;
    }

    internal static unsafe sbyte* ReadEzPointer(std.ez* a)
    {
        return *(sbyte**)a;
    }

    /// <summary>
    /// This reads the eight bytes at the two oc pointer slots, which are the pointer values
    /// themselves, so oc entries are ordered by the address they hold.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LessThanOcPointers(std.rr* a, boost.multi_index.detail.oc** _Left, boost.multi_index.detail.oc** _Right)
    {
        return *(ulong*)_Left < *(ulong*)_Right;
    }

    internal static unsafe void NoOpRlRelease(boost.rl* a, void* p)
    {
    }

    internal static unsafe void NoOpRkRelease(boost.rk* a, void* p)
    {
    }

    internal static unsafe std.qm* AsQmPointer(std.pu* a)
    {
        return (std.qm*)a;
    }

    /// <summary>
    /// Ignores the allocator and returns the same cap that AllocateLayers enforces, so the two
    /// values must change together.
    /// </summary>
    internal static unsafe ulong MaxLayerCount(std.qm* allocator)
    {
        return 1152921504606846975ul;
    }

    /// <summary>
    /// Treats the en node as oc pointer storage, passes it to gvh, and returns the node pointer
    /// itself.
    /// </summary>
    internal static unsafe boost.multi_index.detail.en* ResetNodeLinks(boost.multi_index.detail.en* a)
    {
        gvh((boost.multi_index.detail.oc**)a);
        return a;
    }

    internal static unsafe std.qm* AsAllocatorPointer(std.qo* a)
    {
        return (std.qm*)a;
    }

    /// <summary>
    /// gxa receives a default lvalue_tag. Any value it returns is discarded, and b is returned as
    /// it was given.
    /// </summary>
    internal static unsafe std.rw* InsertIteratorAt(boost.multi_index.nj* a, std.rw* b, std.hw* v)
    {
        gxa(a, b, v, default(boost.multi_index.detail.lvalue_tag));
        return b;
    }

    /// <summary>
    /// Reads the link stored in x and copies that node's own link into x, so the node x pointed to
    /// is skipped over. The skipped node is not freed here.
    /// </summary>
    internal static unsafe void UnlinkOeNode(boost.multi_index.detail.oe** x)
    {
        boost.multi_index.detail.oe** next = *(boost.multi_index.detail.oe***)x;
        *x = *next;
    }

    internal static unsafe void NoOpEzRangeRelease(std.ez* _First, std.ez* _Last)
    {
    }

    /// <summary>
    /// Writes the pointer held at _UIt into the first slot of the ez iterator.
    /// </summary>
    internal static unsafe void CopyEzPointer(std.ez* _It, sbyte** _UIt)
    {
        *(sbyte**)_It = *_UIt;
    }

    internal static unsafe void SwapOptionalHandles(std.gy* left, std.gy* right)
    {
        SwapString64(left, right);
    }

    /// <summary>
    /// Passes every argument straight to gvr, adding a default el tag, and forwards comp unchanged.
    /// </summary>
    internal static unsafe boost.multi_index.detail.pf* FindInsertParent(boost.multi_index.detail.pf* top, boost.multi_index.detail.pf* y, boost.multi_index.po* key, std.gy* x, boost.property_tree.detail.ny* comp)
    {
        return gvr(top, y, key, x, comp, default(boost.mpl.el));
    }

    internal static unsafe boost.property_tree.dq* IdentityPropertyTree(boost.property_tree.dq* o)
    {
        return o;
    }

    /// <summary>
    /// Uses the same comparison as ConstAssocIteratorEquals: both rc iterators are reinterpreted as
    /// fc and compared by gxx.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorEquals(boost.iterators.rc* a, boost.iterators.rc* x)
    {
        return gxx((boost.multi_index.detail.fc*)a, (boost.multi_index.detail.fc*)x);
    }

    internal static unsafe sbyte* IdentityArgPointer(sbyte* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std._Unused_parameter* IdentityUnusedParameter(std._Unused_parameter* a, std.ev* unused)
    {
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSByteInRange(sbyte* _Val, std.ev __unnamed001, std.ev __unnamed002, std._Unused_parameter __unnamed003, std.eu __unnamed004)
    {
        return -128 <= *_Val && *_Val <= 127;
    }

    internal static unsafe void ReleaseOwRange(boost.multi_index.detail.ow** _First, boost.multi_index.detail.ow** _Last)
    {
    }

    internal static std.ey IdentityEy(std.ey _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Moves the iterator by _Off elements of 16 bytes each. From 0x2000 an offset of 3 lands on
    /// 0x2030, and a negative offset moves backwards. No bounds check is made.
    /// </summary>
    internal static unsafe void AdvanceOwIterator(boost.multi_index.detail.ow** _Where, long _Off)
    {
        *(long*)_Where = *(long*)_Where + _Off * 16L;
    }

    internal static unsafe boost.multi_index.detail.ow** IdentityOwIterator(boost.multi_index.detail.ow** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Tries gwh with an rd handler, and on a false result reports msg through gpy with the same b.
    /// </summary>
    internal static unsafe void ParseOrReportRd(boost.property_tree.json_parser.detail.qy* b, g.fg p, sbyte* msg, boost.property_tree.json_parser.detail.rd* a)
    {
        if (!gwh(b, p, a))
        {
            gpy(b, msg);
        }
    }

    internal static unsafe std.gy* IdentityGyPointer(std.gy* _Arg)
    {
        return _Arg;
    }

    internal static unsafe boost.property_tree.dq* IdentityDqPointer(boost.property_tree.dq* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.gy* IdentityOptionalPointer(std.gy* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void* LayerToVoidPointer(boost.property_tree.json_parser.detail.pg.layer* _It)
    {
        return _It;
    }

    internal static unsafe boost.property_tree.json_parser.detail.pg.layer* ReadLayerIterator(boost.property_tree.json_parser.detail.pg.layer** _It)
    {
        return *_It;
    }

    internal static unsafe boost.property_tree.json_parser.detail.pg* IdentityJsonPointer(boost.property_tree.json_parser.detail.pg* o)
    {
        return o;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AlwaysTrue(std.kg* _Lhs, std.kg* _Rhs)
    {
        return true;
    }

    internal static unsafe void NoOpRxRelease(std.rx* a)
    {
    }

    /// <summary>
    /// Stores a1 itself, unlike AssignBindSByte, which copies through a pointer.
    /// </summary>
    internal static unsafe boost._bi.ry* AssignRySBytePointer(boost._bi.ry* a, sbyte* a1)
    {
        *(sbyte**)a = a1;
        return a;
    }

    internal static unsafe boost.multi_index.detail.fc* IteratorToFcPointer(boost.iterators.rc* a)
    {
        return (boost.multi_index.detail.fc*)a;
    }

    /// <summary>
    /// Writes _It into the first slot of the dw object, which ReadBytePointer and
    /// DifferenceOfPointers read.
    /// </summary>
    internal static unsafe void AssignDwPointer(std.dw* a, sbyte* _It)
    {
        *(sbyte**)a = _It;
    }

    /// <summary>
    /// Makes the same call as ClearJsonLayers.
    /// </summary>
    internal static unsafe void ResetJsonLayers(boost.property_tree.json_parser.detail.pg* a)
    {
        gqr(a);
    }

    internal static unsafe sbyte* ReadSBytePointer(sbyte** _Val)
    {
        return *_Val;
    }

    internal static unsafe sbyte** IdentitySBytePointerPointer(sbyte** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void SwapValueHandles(std.gy* _Left, std.gy* _Right)
    {
        SwapString64(_Left, _Right);
    }

    /// <summary>
    /// Looks up the ctype facet of _Loc on every call and returns the result of CtypeToLower64, so
    /// comparisons built on it ignore case.
    /// </summary>
    internal static unsafe sbyte ConvertCharByLocale(sbyte _Ch, std.locale* _Loc)
    {
        return CtypeToLower64(UseCtypeFacet64(_Loc), _Ch);
    }

    internal static unsafe boost.property_tree.json_parser.detail.pg.layer* IdentityLayer(boost.property_tree.json_parser.detail.pg.layer* _Arg)
    {
        return _Arg;
    }

    internal static unsafe boost.property_tree.json_parser.detail.pg.layer* ReadLayerPointer(boost.property_tree.json_parser.detail.pg.layer** _Val)
    {
        return *_Val;
    }

    internal static unsafe std.kg* IdentityKg(std.kg* _Arg)
    {
        return _Arg;
    }

    internal static unsafe boost.multi_index.detail.en* IdentityNode(boost.multi_index.detail.en* _Arg)
    {
        return _Arg;
    }

    internal static unsafe bool* IdentityBoolPointer(bool* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.gy* IdentityGy(std.gy* _Val)
    {
        return _Val;
    }

    internal static unsafe void NoOpKgPair(std.kg* _Left, std.kg* _Right)
    {
    }

    internal static unsafe boost._mfi.fx* IdentityFx(boost._mfi.fx* f, int __unnamed001)
    {
        return f;
    }

    internal static unsafe boost._mfi.fy* IdentityFy(boost._mfi.fy* f, int __unnamed001)
    {
        return f;
    }

    internal static unsafe boost._bi.sc* AssignScBytePointer(boost._bi.sc* a, byte* a1)
    {
        *(byte**)a = a1;
        return a;
    }

    internal static unsafe boost.fp* IdentityFp(boost.fp* a)
    {
        return a;
    }

    internal static unsafe boost.multi_index.detail.pf* ReadFcNode(boost.multi_index.detail.fc* a)
    {
        return *(boost.multi_index.detail.pf**)a;
    }

    internal static unsafe void SwapValuePair(std.gy* a, std.gy* _Right)
    {
        SwapString64(a, _Right);
    }

    /// <summary>
    /// Saves the pointer in the first eight bytes of _Starts_large, copies all 16 bytes of
    /// _Starts_small over _Starts_large, then writes the saved pointer into the first eight bytes
    /// of _Starts_small. The second eight bytes of _Starts_small are left as they were, and a is
    /// not used.
    /// </summary>
    internal static unsafe void SwapSixteenByteBuffers(std.gy* a, std.la* _Starts_large, std.la* _Starts_small)
    {
        sbyte* large = *(sbyte**)_Starts_large;
        memcpy(_Starts_large, _Starts_small, 16ul);
        *(sbyte**)_Starts_small = large;
    }

    internal static unsafe boost.multi_index.detail.ow* IdentityOw(boost.multi_index.detail.ow* _Arg)
    {
        return _Arg;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CompareOwPointers(std.ey* a, boost.multi_index.detail.ow* _Left, boost.multi_index.detail.ow* _Right)
    {
        return *(ulong*)_Left < *(ulong*)_Right;
    }

    /// <summary>
    /// Returns whatever hbe produces for the range and destination.
    /// </summary>
    internal static unsafe boost.multi_index.detail.ow* CopyOwRange(boost.multi_index.detail.ow* _First, boost.multi_index.detail.ow* _Last, boost.multi_index.detail.ow* _Dest)
    {
        return hbe(_First, _Last, _Dest);
    }

    /// <summary>
    /// Ignores the bind object a and reads the pg pointer that AssignJsonRef or BindJsonRef stored
    /// in v.
    /// </summary>
    internal static unsafe boost.property_tree.json_parser.detail.pg* ReadJsonFromBind(boost._bi.ry* a, boost.fq* v)
    {
        return *(boost.property_tree.json_parser.detail.pg**)v;
    }

    internal static unsafe boost.property_tree.json_parser.detail.pg.layer* IdentityLayerCopy(boost.property_tree.json_parser.detail.pg.layer* _Arg)
    {
        return _Arg;
    }

    internal static unsafe boost.multi_index.detail.oc** IdentityOcPointer(boost.multi_index.detail.oc** _Arg)
    {
        return _Arg;
    }

    internal static unsafe bool* IdentityBoolRef(bool* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// This and ReinterpretSByteBind ignore the list0 argument and view the bind storage as the
    /// single pointer slot it holds.
    /// </summary>
    internal static unsafe boost.property_tree.json_parser.detail.qx** ReinterpretQxBind(boost._bi.list0* a, boost._bi.fw* v)
    {
        return (boost.property_tree.json_parser.detail.qx**)v;
    }

    internal static unsafe sbyte** ReinterpretSByteBind(boost._bi.list0* a, boost._bi.fv* v)
    {
        return (sbyte**)v;
    }

    internal static unsafe sbyte* IdentitySBytePtr(sbyte* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns the buffer object unchanged; the range and the comparator are not used.
    /// </summary>
    internal static unsafe std.fd* ReturnFdBuffer(std.fd* a, sbyte** first, sbyte** last, boost.property_tree.detail.ny* comp)
    {
        return a;
    }

    internal static unsafe void NoOpKgRelease(std.kg* _Left, std.kg* _Right)
    {
    }

    /// <summary>
    /// Swaps the two pointers through a temporary; SwapSBytePointerValues, further down, has the
    /// same body.
    /// </summary>
    internal static unsafe void SwapSBytePointers(sbyte** _Left, sbyte** _Right)
    {
        sbyte* tmp = *_Left;
        *_Left = *_Right;
        *_Right = tmp;
    }

    internal static unsafe void SwapUlongs(ulong* _Left, ulong* _Right)
    {
        ulong tmp = *_Left;
        *_Left = *_Right;
        *_Right = tmp;
    }

    /// <summary>
    /// Zeroes only the first four bytes, read as an int, and leaves the rest of link_info as it
    /// was.
    /// </summary>
    internal static unsafe boost.multi_index.detail.oo.link_info* ResetLinkInfo(boost.multi_index.detail.oo.link_info* a)
    {
        *(int*)a = 0;
        return a;
    }

    internal static unsafe boost.property_tree.json_parser.detail.pg* ReadJsonFromFq(boost.fq* a)
    {
        return *(boost.property_tree.json_parser.detail.pg**)a;
    }

    internal static unsafe sbyte** ReinterpretFv(boost._bi.fv* a)
    {
        return (sbyte**)a;
    }

    internal static unsafe boost.property_tree.json_parser.detail.qx** ReinterpretFw(boost._bi.fw* a)
    {
        return (boost.property_tree.json_parser.detail.qx**)a;
    }

    /// <summary>
    /// Copies one 8-byte word from x into a.
    /// </summary>
    internal static unsafe boost.multi_index.detail.pa.parent_ref* CopyParentRef(boost.multi_index.detail.pa.parent_ref* a, boost.multi_index.detail.pa.parent_ref* x)
    {
        *(long*)a = *(long*)x;
        return a;
    }

    /// <summary>
    /// Treats the oc node as hw storage and assigns v into it through gno; the container a is never
    /// read.
    /// </summary>
    internal static unsafe void AssignIteratorNode(boost.multi_index.nj* a, boost.multi_index.detail.oc* x, std.hw* v)
    {
        gno((std.hw*)x, v);
    }

    /// <summary>
    /// These casts construct nothing, so the storage must already hold an object of the target
    /// type.
    /// </summary>
    internal static unsafe boost.ha* ToHaStorage(void* storage)
    {
        return (boost.ha*)storage;
    }

    internal static unsafe boost.he* ToHeStorage(void* storage)
    {
        return (boost.he*)storage;
    }

    internal static unsafe boost.signals2.detail.foreign_void_weak_ptr* ToForeignVoidWeakPtr(void* storage)
    {
        return (boost.signals2.detail.foreign_void_weak_ptr*)storage;
    }

    internal static unsafe void SwapSBytePointerValues(sbyte** _Left, sbyte** _Right)
    {
        sbyte* tmp = *_Left;
        *_Left = *_Right;
        *_Right = tmp;
    }

    internal static unsafe boost.multi_index.detail.ow* ReadOwValue(boost.multi_index.detail.ow** _Val)
    {
        return *_Val;
    }

    internal static unsafe boost.multi_index.detail.ow* IdentityOwValue(boost.multi_index.detail.ow* _Arg)
    {
        return _Arg;
    }

    internal static unsafe boost.multi_index.detail.ow** IdentityOwPointerPointer(boost.multi_index.detail.ow** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Reads the pg pointer from v, as ReadJsonFromBind does; the sc argument a is ignored even
    /// though AssignScBytePointer fills it.
    /// </summary>
    internal static unsafe boost.property_tree.json_parser.detail.pg* ReadJsonFromSc(boost._bi.sc* a, boost.fq* v)
    {
        return *(boost.property_tree.json_parser.detail.pg**)v;
    }

    internal static unsafe void DispatchVisitorA(int internalWhich, boost.detail.variant.copy_into* visitor, void* storage, boost.detail.variant.apply_visitor_unrolled* tag, boost.ew.has_fallback_type_ fallback, int step)
    {
        // All four dispatchers call VariantForcedReturn64 regardless of which alternative or step they are given.
        VariantForcedReturn64();
    }

    internal static unsafe void DispatchVisitorB(int internalWhich, int logicalWhich, boost.detail.variant.copy_into* visitor, void* storage, boost.mpl.eq isLast, boost.ew.has_fallback_type_ fallback, boost.mpl.xv* step, boost.detail.variant.ri* type)
    {
        VariantForcedReturn64();
    }

    internal static unsafe void DispatchVisitorC(int internalWhich, boost.detail.variant.copy_into* visitor, void* storage, boost.detail.variant.apply_visitor_unrolled* tag, boost.ex.has_fallback_type_ fallback, int step)
    {
        VariantForcedReturn64();
    }

    internal static unsafe void DispatchVisitorD(int internalWhich, int logicalWhich, boost.detail.variant.copy_into* visitor, void* storage, boost.mpl.eq isLast, boost.ex.has_fallback_type_ fallback, boost.mpl.xv* step, boost.detail.variant.ri* type)
    {
        VariantForcedReturn64();
    }

    /// <summary>
    /// Stores the ny pointer in the comparator's first slot, and LessThanCharByLocale later reads
    /// that slot back as a locale.
    /// </summary>
    internal static unsafe std.ga* AssignGaComparator(std.ga* a, boost.property_tree.detail.ny* _Val)
    {
        *(boost.property_tree.detail.ny**)a = _Val;
        return a;
    }

    /// <summary>
    /// Both characters are lowered before comparing, so 'B' against 'a' compares 'b' with 'a' and
    /// returns false. Equal letters that differ only in case are neither less nor greater than each
    /// other.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LessThanCharByLocale(std.ga* a, sbyte* b, sbyte* c)
    {
        std.locale* loc = *(std.locale**)a;
        sbyte right = *c;
        sbyte left = *b;
        return ConvertCharByLocale(left, loc) < ConvertCharByLocale(right, loc);
    }

    internal static unsafe ulong* IdentityUlongPointer(ulong* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void NoOpPbRelease(boost.multi_index.detail.pb* first, boost.multi_index.detail.pb* last)
    {
    }

    internal static unsafe void NoOpPbReleaseB(boost.multi_index.detail.pb* first, boost.multi_index.detail.pb* last)
    {
    }

    internal static unsafe void NoOpPbReleaseC(boost.multi_index.detail.pb* first, boost.multi_index.detail.pb* last)
    {
    }

    /// <summary>
    /// Orders characters the same way as LessThanCharByLocale, but uses the ny object itself as the
    /// locale and takes both characters by value.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LessThanCharLocale(boost.property_tree.detail.ny* a, sbyte c1, sbyte c2)
    {
        return ConvertCharByLocale(c1, (std.locale*)a) < ConvertCharByLocale(c2, (std.locale*)a);
    }

    internal static unsafe sbyte** IdentitySBytePointerPtr(sbyte** _Arg)
    {
        return _Arg;
    }

    internal static unsafe boost.hb* ToHbStorage(void* storage)
    {
        return (boost.hb*)storage;
    }

    internal static unsafe boost.signals2.detail.foreign_void_shared_ptr* ToForeignVoidSharedPtr(void* storage)
    {
        return (boost.signals2.detail.foreign_void_shared_ptr*)storage;
    }

    /// <summary>
    /// Allocates nothing: the size and the tag are ignored, and _Where is returned as the address
    /// to construct at.
    /// </summary>
    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, ad.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Wraps the runtime's _localtime64, whose result points to runtime-owned storage that a later
    /// call may overwrite, and which is null when the time cannot be converted.
    /// </summary>
    internal static unsafe tm* LocalTime64(long* _Time)
    {
        return _localtime64(_Time);
    }

    /// <summary>
    /// Wraps _mktime64, which normalizes the fields of _Tm in place and returns -1 when the time
    /// cannot be represented.
    /// </summary>
    internal static unsafe long MakeTime64(tm* _Tm)
    {
        return _mktime64(_Tm);
    }

    /// <summary>
    /// Reports true when the first eight bytes are zero, meaning no counter block pointer is held.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSharedCountZero(boost.detail.shared_count* a)
    {
        return *(long*)a == 0L;
    }

    internal static unsafe boost.detail.weak_count* ResetWeakCount(boost.detail.weak_count* a)
    {
        *(long*)a = 0L;
        return a;
    }

    /// <summary>
    /// Exchanges the 64-bit words of the two weak counts through a temporary read from r. No
    /// counter is adjusted, so ownership simply moves between the two objects.
    /// </summary>
    internal static unsafe void SwapWeakCounts(boost.detail.weak_count* a, boost.detail.weak_count* r)
    {
        boost.detail.sp_counted_base* tmp = *(boost.detail.sp_counted_base**)r;
        *(long*)r = *(long*)a;
        *(boost.detail.sp_counted_base**)a = tmp;
    }

    internal static void DoNothingFirst()
    {
    }

    internal static void DoNothingSecond()
    {
    }

    /// <summary>
    /// A zero first word counts as an empty function object; IsFunctionLowBitSet tests bit 0 of
    /// that same word.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFunctionEmpty(boost.function_base* a)
    {
        return *(long*)a == 0L;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFunctionLowBitSet(boost.function_base* a)
    {
        return (*(long*)a & 1L) != 0L;
    }

    /// <summary>
    /// Stores the slot pointer in the visitor's first field without copying the slot.
    /// </summary>
    internal static unsafe boost.signals2.detail.tracked_objects_visitor* InitTrackedObjectsVisitor(boost.signals2.detail.tracked_objects_visitor* a, boost.signals2.slot_base* slot)
    {
        *(boost.signals2.slot_base**)a = slot;
        return a;
    }

    internal static unsafe void NoOpVisitorRelease(boost.signals2.detail.tracked_objects_visitor* a, void* p)
    {
    }
}
