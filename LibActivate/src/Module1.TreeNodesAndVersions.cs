internal partial class Module1
{
    /// <summary>
    /// Has an empty body, so neither the node nor the tag is read or changed, and calling it has no
    /// effect.
    /// </summary>
    internal static unsafe void ResetNode(boost.agq* node, void* tag)
    {
    }
    /// <summary>
    /// Reinterprets the buffer address as std.agb* without touching memory; the same address comes
    /// back under the new type.
    /// </summary>
    internal static unsafe std.agb* CastToBuffer(std.aft* buffer)
    {
        std.agb* result = (std.agb*)buffer;
        return result;
    }
    /// <summary>
    /// The count is only meaningful when the end word is at or after the begin word. The
    /// subtraction is done on 32-bit values before the shift, so the words are read as plain
    /// addresses and not through the vector's own members.
    /// </summary>
    internal static unsafe uint GetElementCount(std.aft* buffer)
    {
        std.agi* vector = (std.agi*)buffer;
        // Elements are 8 bytes wide, so the count is (end - begin) / 8, with end in the second
        // word at offset 4 and begin in the first. For example, begin 0x1000 and end 0x1020 give
        // 4. An empty vector, where begin equals end, gives 0.
        uint count = (uint)(*(int*)((nint)vector + 4) - *(int*)vector >> 3);
        return count;
    }
    /// <summary>
    /// Ignores the allocator argument and returns the fixed value 536870911, which is 2^29 - 1.
    /// </summary>
    internal static unsafe uint GetMaxSize(std.agb* allocator)
    {
        uint maxSize = 536870911u;
        return maxSize;
    }
    /// <summary>
    /// Passes the node's own address to UnlinkNode as if it were a pointer to a node pointer. The
    /// first word stored in the node is therefore replaced by the node UnlinkNode finds through the
    /// link. The node address itself is returned unchanged.
    /// </summary>
    internal static unsafe boost.multi_index.detail.acp* EraseHead(boost.multi_index.detail.acp* node)
    {
        UnlinkNode((boost.multi_index.detail.aes**)node);
        boost.multi_index.detail.acp* result = node;
        return result;
    }
    internal static unsafe std.agb* AsBufferRef(std.agd* buffer)
    {
        std.agb* result = (std.agb*)buffer;
        return result;
    }
    /// <summary>
    /// Both nodes are turned into the addresses of their link parts at offset 64 before fot is
    /// called with the target link first and the source link second. A null node maps to a null
    /// link rather than to address 64, so fot sees null in that case.
    /// </summary>
    internal static unsafe void TransferNode(boost.multi_index.detail.aes* position, boost.multi_index.detail.aes* x)
    {
        nint sourceAddress;
        if (x != null)
        {
            sourceAddress = (nint)x + 64;
        }
        else
        {
            sourceAddress = 0;
        }
        boost.multi_index.detail.aes* source = (boost.multi_index.detail.aes*)sourceAddress;
        nint targetAddress;
        if (position != null)
        {
            targetAddress = (nint)position + 64;
        }
        else
        {
            targetAddress = 0;
        }
        fot((boost.multi_index.detail.aeu*)targetAddress, (boost.multi_index.detail.aeu*)source);
    }
    /// <summary>
    /// Reads the node pointer held at x and moves to its link part at offset 64. It takes the link
    /// word stored there and converts it back to a node by subtracting 64, then writes that node
    /// into x. For example, node 0x2000 has its link at 0x2040; if 0x2040 holds 0x3040, x becomes
    /// 0x3000.
    /// </summary>
    internal static unsafe void UnlinkNode(boost.multi_index.detail.aes** x)
    {
        boost.multi_index.detail.aeu* link;
        boost.multi_index.detail.aes* previous;
        boost.multi_index.detail.aes* node = (boost.multi_index.detail.aes*)*(int*)x;
        nint address;
        if (node != null)
        {
            address = (nint)node + 64;
        }
        else
        {
            address = 0;
        }
        link = (boost.multi_index.detail.aeu*)address;
        link = (boost.multi_index.detail.aeu*)*(int*)link;
        // A zero link word must stay null. Subtracting 64 from it would give a bogus node address,
        // so this check keeps an empty link mapping to a null node.
        if (link != null)
        {
            previous = (boost.multi_index.detail.aes*)((nint)link - 64);
        }
        else
        {
            previous = null;
        }
        *(int*)x = (int)previous;
    }
    /// <summary>
    /// Goes from the index part back to the enclosing container, 12 bytes lower, and inserts x
    /// through fqe with an lvalue tag. For example, an index at 0x500C gives container 0x5000. fqe
    /// fills result, and result is returned, so the caller reads the outcome from its own buffer.
    /// </summary>
    internal static unsafe std.aha* InsertRecord(boost.multi_index.detail.afc* index, std.aha* result, std.adq* x)
    {
        nint container;
        // A null index must give a null container, not the address 0xFFFFFFF4 that subtracting 12
        // from zero would produce.
        if (index != null)
        {
            container = (nint)index - 12;
        }
        else
        {
            container = 0;
        }
        std.aha* inserted;
        boost.multi_index.detail.lvalue_tag tag = default;
        fqe((boost.multi_index.aef*)container, result, x, tag);
        inserted = result;
        return inserted;
    }
    /// <summary>
    /// Same path as InsertRecord, except the caller already holds the container address, so no
    /// 12-byte adjustment is made.
    /// </summary>
    internal static unsafe std.aha* InsertRecordAt(boost.multi_index.aef* container, std.aha* result, std.adq* v)
    {
        std.aha* inserted;
        boost.multi_index.detail.lvalue_tag tag = default;
        fqe(container, result, v, tag);
        inserted = result;
        return inserted;
    }
    /// <summary>
    /// Follows one link: x holds a pointer to a slot, and x is overwritten with the value stored in
    /// that slot. If x holds 0x4000 and the word at 0x4000 is 0x4100, x becomes 0x4100. The slot x
    /// points to must be readable, because a null value in x is not checked.
    /// </summary>
    internal static unsafe void RelinkNext(boost.multi_index.detail.aeu** x)
    {
        boost.multi_index.detail.aeu** next = (boost.multi_index.detail.aeu**)*(int*)x;
        *(int*)x = *(int*)next;
    }
    /// <summary>
    /// Has an empty body, so the range is left as it is.
    /// </summary>
    internal static unsafe void ReleaseRange(std.StringIterator* _First, std.StringIterator* _Last)
    {
    }
    /// <summary>
    /// Copies the raw character pointer held in _UIt into the first word of the iterator, which is
    /// the only state set here.
    /// </summary>
    internal static unsafe void AssignIterator(std.StringIterator* _It, sbyte** _UIt)
    {
        sbyte* pointer = (sbyte*)*(int*)_UIt;
        *(int*)_It = (int)pointer;
    }
    /// <summary>
    /// Forwards both strings to SwapString, which does the exchange.
    /// </summary>
    internal static unsafe void SwapStrings(std.BasicString* left, std.BasicString* right)
    {
        SwapString(left, right);
    }
    /// <summary>
    /// Forwards every argument to fpa and adds a default MplIndex tag. The node fpa returns is
    /// handed back unchanged.
    /// </summary>
    internal static unsafe boost.multi_index.detail.afk* FindLowerBound(boost.multi_index.detail.afk* top, boost.multi_index.detail.afk* y, boost.multi_index.afq* key, std.BasicString* x, boost.property_tree.detail.LocaleHandle* comp)
    {
        boost.multi_index.detail.afk* result;
        boost.mpl.MplIndex tag = default;
        result = fpa(top, y, key, x, comp, tag);
        return result;
    }
    /// <summary>
    /// Returns the tree pointer it receives, with no reads or writes.
    /// </summary>
    internal static unsafe boost.property_tree.aco* PassThroughTree(boost.property_tree.aco* o)
    {
        return o;
    }
    /// <summary>
    /// Reinterprets both iterators as acv nodes and compares them through IsSameIterator. They are
    /// equal exactly when their first words hold the same address.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsSameNode(boost.iterators.agj* left, boost.iterators.agj* x)
    {
        bool same = IsSameIterator((boost.multi_index.detail.acv*)left, (boost.multi_index.detail.acv*)x);
        return same;
    }
    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe sbyte* PassThroughPointer(sbyte* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Returns the first argument and never reads the tag.
    /// </summary>
    internal static unsafe std._Unused_parameter* PassThroughUnused(std._Unused_parameter* unused, std.fs* tag)
    {
        return unused;
    }
    /// <summary>
    /// An sbyte can only hold values from -128 to 127, so the range test holds for any value and
    /// the result is always true. The tag and unused-parameter arguments are not read.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsSmallInt8(sbyte* _Val, std.fs firstTag, std.fs secondTag, std._Unused_parameter unusedParameter, std.er categoryTag)
    {
        int inRange;
        if (-128 <= *_Val && *_Val <= 127)
        {
            inRange = 1;
        }
        else
        {
            inRange = 0;
        }
        bool result = inRange != 0;
        return result;
    }
    /// <summary>
    /// Has an empty body, so nothing in the range is released or changed.
    /// </summary>
    internal static unsafe void ReleaseBlockRange(boost.multi_index.detail.afe** _First, boost.multi_index.detail.afe** _Last)
    {
    }
    /// <summary>
    /// Returns the predicate by value, so the caller gets its own copy of the struct.
    /// </summary>
    internal static std.acs CopyPredicate(std.acs _Val)
    {
        return _Val;
    }
    /// <summary>
    /// Moves the stored pointer by _Off elements of 8 bytes each. If the pointer is 0x1000 and _Off
    /// is 3, it becomes 0x1018; a negative offset moves it backward. The 32-bit arithmetic wraps
    /// rather than failing when the result overflows.
    /// </summary>
    internal static unsafe void AdvancePointer(boost.multi_index.detail.afe** _Where, int _Off)
    {
        *(int*)_Where = *(int*)_Where + _Off * 8;
    }
    /// <summary>
    /// Returns the pointer-to-pointer it receives without dereferencing it.
    /// </summary>
    internal static unsafe boost.multi_index.detail.afe** PassThroughPointerRef(boost.multi_index.detail.afe** _Arg)
    {
        boost.multi_index.detail.afe** result = _Arg;
        return result;
    }
    /// <summary>
    /// Runs fpp on the parser with the position and callbacks. Only when fpp reports false is fjk
    /// called with msg, so the message is used only on failure.
    /// </summary>
    internal static unsafe void ParseOrFail(boost.property_tree.json_parser.detail.agh* parser, g.acx p, sbyte* msg, boost.property_tree.json_parser.detail.agk* callbacks)
    {
        if (!fpp(parser, p, callbacks))
        {
            fjk(parser, msg);
        }
    }
    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe std.BasicString* PassThroughString(std.BasicString* _Arg)
    {
        return _Arg;
    }
    internal static unsafe boost.property_tree.aco* PassThroughRoot(boost.property_tree.aco* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.BasicString* PassThroughStringAlt(std.BasicString* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Converts the layer pointer to void* without reading the layer.
    /// </summary>
    internal static unsafe void* ToVoidPointer(boost.property_tree.json_parser.detail.afl.layer* _It)
    {
        void* result = (void*)_It;
        return result;
    }
    /// <summary>
    /// Copies the layers in [_First, _Last) to _Dest byte for byte through CopyLayerRange and
    /// returns the end of the copied block. The end is computed in whole 8-byte layers: first
    /// 0x100, last 0x118 and dest 0x400 give 3 layers and an end of 0x418. The allocator argument
    /// is not used.
    /// </summary>
    internal static unsafe boost.property_tree.json_parser.detail.afl.layer* UninitializedMove(boost.property_tree.json_parser.detail.afl.layer* _First, boost.property_tree.json_parser.detail.afl.layer* _Last, boost.property_tree.json_parser.detail.afl.layer* _Dest, std.agb* _Al)
    {
        boost.property_tree.json_parser.detail.afl.layer* first = _First;
        boost.property_tree.json_parser.detail.afl.layer* last = _Last;
        CopyLayerRange(first, last, _Dest);
        boost.property_tree.json_parser.detail.afl.layer* end = (boost.property_tree.json_parser.detail.afl.layer*)((nint)_Dest + ((nint)last - (nint)first >> 3) * 8);
        return end;
    }
    /// <summary>
    /// Reads the layer pointer stored at _It.
    /// </summary>
    internal static unsafe boost.property_tree.json_parser.detail.afl.layer* DereferenceLayer(boost.property_tree.json_parser.detail.afl.layer** _It)
    {
        boost.property_tree.json_parser.detail.afl.layer* result = (boost.property_tree.json_parser.detail.afl.layer*)*(int*)_It;
        return result;
    }
    /// <summary>
    /// Writes the first word of y into offset 80 of x and returns x. The vp and vr overloads below
    /// write to offsets 84 and 76 instead, so the argument's type decides which field is set.
    /// </summary>
    internal static unsafe boost.agr* CopyHeaderField(boost.agr* x, boost.vq* y)
    {
        *(int*)((nint)x + 80) = *(int*)y;
        boost.agr* result = x;
        return result;
    }
    /// <summary>
    /// Same copy as the vq overload above, but it writes to offset 84.
    /// </summary>
    internal static unsafe boost.agr* CopyHeaderField(boost.agr* x, boost.vp* y)
    {
        *(int*)((nint)x + 84) = *(int*)y;
        boost.agr* result = x;
        return result;
    }
    /// <summary>
    /// Same copy as the overloads above, but it writes to offset 76, the lowest of the three.
    /// </summary>
    internal static unsafe boost.agr* CopyHeaderField(boost.agr* x, boost.vr* y)
    {
        *(int*)((nint)x + 76) = *(int*)y;
        boost.agr* result = x;
        return result;
    }
    /// <summary>
    /// Writes the first word of y into offset 32 of x and returns x. The vp and vr overloads write
    /// to offsets 36 and 28, in the same order as the CopyHeaderField overloads, which use offsets
    /// 84 and 76.
    /// </summary>
    internal static unsafe boost.agq* CopyCounterField(boost.agq* x, boost.vq* y)
    {
        *(int*)((nint)x + 32) = *(int*)y;
        boost.agq* result = x;
        return result;
    }
    internal static unsafe boost.agq* CopyCounterField(boost.agq* x, boost.vp* y)
    {
        *(int*)((nint)x + 36) = *(int*)y;
        boost.agq* result = x;
        return result;
    }
    internal static unsafe boost.agq* CopyCounterField(boost.agq* x, boost.vr* y)
    {
        *(int*)((nint)x + 28) = *(int*)y;
        boost.agq* result = x;
        return result;
    }
    /// <summary>
    /// Returns the layer stack pointer unchanged.
    /// </summary>
    internal static unsafe boost.property_tree.json_parser.detail.afl* PassThroughLayerStack(boost.property_tree.json_parser.detail.afl* o)
    {
        return o;
    }
    /// <summary>
    /// Overwrites the range's first word with its second word, so both now hold the same layer
    /// pointer, and returns that pointer. Right after InitializeRange, both words hold _Dest, and
    /// this returns _Dest.
    /// </summary>
    internal static unsafe boost.property_tree.json_parser.detail.afl.layer* PopFront(std.ahb* range)
    {
        *(int*)range = *(int*)((nint)range + 4);
        boost.property_tree.json_parser.detail.afl.layer* result = (boost.property_tree.json_parser.detail.afl.layer*)*(int*)((nint)range + 4);
        return result;
    }
    /// <summary>
    /// Has an empty body, so the range words and the layers they point to are left untouched.
    /// </summary>
    internal static unsafe void ReleaseVector(std.ahb* range)
    {
    }
    /// <summary>
    /// Sets up a three-word range: the first and second words both get _Dest, so the range starts
    /// empty at the destination, and the third word keeps the allocator pointer. The same range
    /// pointer is returned.
    /// </summary>
    internal static unsafe std.ahb* InitializeRange(std.ahb* range, boost.property_tree.json_parser.detail.afl.layer* _Dest, std.agb* _Al_)
    {
        *(int*)range = (int)_Dest;
        *(int*)((nint)range + 4) = (int)_Dest;
        *(int*)((nint)range + 8) = (int)_Al_;
        return range;
    }
    /// <summary>
    /// Stores a1 in the binding's first word and returns the binding.
    /// </summary>
    internal static unsafe boost._bi.ahc* BindTarget(boost._bi.ahc* binding, sbyte* a1)
    {
        *(int*)binding = (int)a1;
        return binding;
    }
    /// <summary>
    /// Callbacks hold the layer stack pointer in their first word and a pending flag in the byte at
    /// offset 8. When the flag is set, fkd runs on the stack and the flag is cleared, so fkd runs
    /// once per time the flag is raised. That happens before the character is appended.
    /// </summary>
    internal static unsafe void AppendCharacter(boost.property_tree.json_parser.detail.agk* callbacks, sbyte ch)
    {
        boost.property_tree.json_parser.detail.afl* stack;
        if (*(byte*)((nint)callbacks + 8) != 0)
        {
            stack = (boost.property_tree.json_parser.detail.afl*)*(int*)callbacks;
            fkd(stack);
            *(sbyte*)((nint)callbacks + 8) = 0;
        }
        // The stack pointer is read again after fkd has run rather than reused from the branch, so
        // the character goes to whatever stack the callbacks hold at this point.
        boost.property_tree.json_parser.detail.afl* target = (boost.property_tree.json_parser.detail.afl*)*(int*)callbacks;
        AppendToLayer(target, ch);
    }
    /// <summary>
    /// Reinterprets the iterator address as an acv node without reading memory.
    /// </summary>
    internal static unsafe boost.multi_index.detail.acv* CastToIteratorNode(boost.iterators.agj* iterator)
    {
        boost.multi_index.detail.acv* result = (boost.multi_index.detail.acv*)iterator;
        return result;
    }
    /// <summary>
    /// Stores the character pointer in the first word of the string pointer.
    /// </summary>
    internal static unsafe void AssignPointer(std.StringPointer* pointer, sbyte* _It)
    {
        *(int*)pointer = (int)_It;
    }
    /// <summary>
    /// Finds the string that receives ch from the top of the layer vector at offset 52 of the
    /// stack. The top layer is the 8-byte element just before the vector's end pointer, so the
    /// vector must not be empty. A top layer whose first word is 2 sends the character to the
    /// string at offset 28 of the stack. Any other kind uses the string pointer in the layer's
    /// second word.
    /// </summary>
    internal static unsafe void AppendToLayer(boost.property_tree.json_parser.detail.afl* stack, sbyte ch)
    {
        std.BasicString* target;
        boost.property_tree.json_parser.detail.afl.layer* top;
        std.agi* layers = (std.agi*)((nint)stack + 52);
        // With an end pointer of 0x7010, the top layer is at 0x7008. Its first word selects the
        // target, and its second word is read only when that first word is not 2.
        top = (boost.property_tree.json_parser.detail.afl.layer*)(*(int*)((nint)layers + 4) - 8);
        if (*(int*)top == 2)
        {
            target = (std.BasicString*)((nint)stack + 28);
        }
        else
        {
            target = (std.BasicString*)*(int*)((nint)top + 4);
        }
        PushBackChar(target, ch);
    }
    /// <summary>
    /// Calls fkd on the stack, the same step AppendCharacter takes when its pending flag is set.
    /// </summary>
    internal static unsafe void ClearStack(boost.property_tree.json_parser.detail.afl* stack)
    {
        fkd(stack);
    }
    /// <summary>
    /// Reads the character pointer stored at _Val.
    /// </summary>
    internal static unsafe sbyte* DereferenceString(sbyte** _Val)
    {
        sbyte* result = (sbyte*)*(int*)_Val;
        return result;
    }
    /// <summary>
    /// Returns the pointer it receives without dereferencing it.
    /// </summary>
    internal static unsafe sbyte** PassThroughStringRef(sbyte** _Arg)
    {
        sbyte** result = _Arg;
        return result;
    }
    /// <summary>
    /// Forwards to SwapString exactly as SwapStrings does.
    /// </summary>
    internal static unsafe void SwapStringsSafe(std.BasicString* _Left, std.BasicString* _Right)
    {
        SwapString(_Left, _Right);
    }
    /// <summary>
    /// Compares the first word of each node as an address and returns true only when the two
    /// addresses are equal. The nodes' contents are not examined.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsSameIterator(boost.multi_index.detail.acv* x, boost.multi_index.detail.acv* y)
    {
        int left = *(int*)x;
        bool result;
        boost.multi_index.detail.afk* right = (boost.multi_index.detail.afk*)*(int*)y;
        int same;
        if (!((nint)(nuint)(uint)left != (nint)right))
        {
            same = 1;
        }
        else
        {
            same = 0;
        }
        result = same != 0;
        return result;
    }
    /// <summary>
    /// Lowers the character with the ctype facet of the given locale. Characters the facet has no
    /// lower-case form for come back as the facet returns them.
    /// </summary>
    internal static unsafe sbyte ToLowerChar(sbyte _Ch, std.locale* _Loc)
    {
        sbyte result = CtypeToLower(UseCtypeFacet(_Loc), _Ch);
        return result;
    }
    /// <summary>
    /// Works on 8-byte elements and loops while at least two remain in [_First, _Last). Each pass
    /// calls fsn on the current range and then drops the last element. With four elements, fsn runs
    /// on ranges of 4, 3 and 2 elements. With zero or one element, the loop body never runs.
    /// </summary>
    internal static unsafe void InsertionSortPointers(boost.multi_index.detail.afe* _First, boost.multi_index.detail.afe* _Last, std.acs _Pred)
    {
        while (!((nint)_Last - (nint)_First >> 3 < 2))
        {
            fsn(_First, _Last, _Pred);
            _Last = (boost.multi_index.detail.afe*)((nint)_Last - 8);
        }
    }
    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe boost.property_tree.json_parser.detail.afl.layer* PassThroughLayer(boost.property_tree.json_parser.detail.afl.layer* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Copies the raw bytes of [_First, _Last) to _Dest with memmove, which allows the source and
    /// destination to overlap. It returns _Dest plus the byte count. An empty range copies nothing
    /// and returns _Dest.
    /// </summary>
    internal static unsafe boost.property_tree.json_parser.detail.afl.layer* CopyLayerRange(boost.property_tree.json_parser.detail.afl.layer* _First, boost.property_tree.json_parser.detail.afl.layer* _Last, boost.property_tree.json_parser.detail.afl.layer* _Dest)
    {
        uint byteCount;
        sbyte* destination, source;
        boost.property_tree.json_parser.detail.afl.layer* end;
        sbyte* sourceEnd;
        source = (sbyte*)_First;
        sourceEnd = (sbyte*)_Last;
        destination = (sbyte*)_Dest;
        byteCount = (uint)(int)((nint)sourceEnd - (nint)source);
        memmove((void*)destination, (void*)source, byteCount);
        end = (boost.property_tree.json_parser.detail.afl.layer*)((nint)destination + (int)byteCount);
        return end;
    }
    /// <summary>
    /// Reads the layer pointer stored at _Val.
    /// </summary>
    internal static unsafe boost.property_tree.json_parser.detail.afl.layer* DereferenceLayerPtr(boost.property_tree.json_parser.detail.afl.layer** _Val)
    {
        boost.property_tree.json_parser.detail.afl.layer* result = (boost.property_tree.json_parser.detail.afl.layer*)*(int*)_Val;
        return result;
    }
    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe boost.multi_index.detail.acp* PassThroughNode(boost.multi_index.detail.acp* _Arg)
    {
        return _Arg;
    }
    internal static unsafe bool* PassThroughFlag(bool* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Inserts v through fsx, passing the node slot x. When fsx returns the very node currently
    /// held in x, fsb is called on the index with that node. Any other returned node skips fsb. The
    /// node from fsx is returned in both cases.
    /// </summary>
    internal static unsafe boost.multi_index.detail.aes* InsertNodeChecked(boost.multi_index.detail.aek* index, std.adq* v, boost.multi_index.detail.aes** x, boost.multi_index.detail.lvalue_tag variant)
    {
        boost.multi_index.detail.aes* inserted = fsx((boost.multi_index.detail.afa*)index, v, x, variant);
        if (!((nint)inserted != (nint)(nuint)(uint)(*(int*)x)))
        {
            fsb(index, (boost.multi_index.detail.aes*)*(int*)x);
        }
        boost.multi_index.detail.aes* result = inserted;
        return result;
    }
    /// <summary>
    /// Packs a node pointer into the first word of the pair and the flag into the byte at offset 4,
    /// then returns the pair. InsertRecord hands such a pair, of type std.aha, to fqe.
    /// </summary>
    internal static unsafe std.aha* StoreNodeFlag(std.aha* pair, boost.multi_index.detail.aes** _Val1, bool* _Val2)
    {
        *(int*)pair = *(int*)_Val1;
        *(byte*)((nint)pair + 4) = *(byte*)_Val2;
        return pair;
    }
    /// <summary>
    /// Returns the function object and ignores the int argument.
    /// </summary>
    internal static unsafe boost._mfi.adj* PassThroughAdj(boost._mfi.adj* f, int unused)
    {
        return f;
    }
    internal static unsafe boost._mfi.adk* PassThroughAdk(boost._mfi.adk* f, int unused)
    {
        return f;
    }
    /// <summary>
    /// Stores the byte pointer in the binding's first word and returns the binding, like BindTarget
    /// does for its type.
    /// </summary>
    internal static unsafe boost._bi.ahg* WrapByteBuffer(boost._bi.ahg* binding, byte* a1)
    {
        *(int*)binding = (int)a1;
        return binding;
    }
    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe boost.vm* PassThroughVm(boost.vm* value)
    {
        return value;
    }
    /// <summary>
    /// Reads the node pointer held in the iterator's first word, the same word IsSameIterator
    /// compares.
    /// </summary>
    internal static unsafe boost.multi_index.detail.afk* GetNodeFromLink(boost.multi_index.detail.acv* iterator)
    {
        boost.multi_index.detail.afk* result = (boost.multi_index.detail.afk*)*(int*)iterator;
        return result;
    }
    /// <summary>
    /// Forwards to SwapString exactly as SwapStrings does.
    /// </summary>
    internal static unsafe void SwapStringsAlt(std.BasicString* left, std.BasicString* _Right)
    {
        SwapString(left, _Right);
    }
    /// <summary>
    /// Saves the pointer word at the start of the large representation and copies all 16 bytes of
    /// the small one over it. The saved pointer is then placed in the small one's first word, so
    /// that pointer ends up owned by the other side. The str argument is not read.
    /// </summary>
    internal static unsafe void SwapLargeSmallStrings(std.BasicString* str, std.StringVal* _Starts_large, std.StringVal* _Starts_small)
    {
        sbyte* pointer = (sbyte*)*(int*)_Starts_large;
        memcpy((void*)_Starts_large, (void*)_Starts_small, 16u);
        *(int*)_Starts_small = (int)pointer;
    }
    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe boost.multi_index.detail.afe* PassThroughAfe(boost.multi_index.detail.afe* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Orders two elements by the first word of each, compared as an unsigned 32-bit value. The
    /// predicate is not read. Because the compare is unsigned, 0x80000000 counts as greater than
    /// 0x7FFFFFFF, where a signed compare would say less.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsLessPointer(std.acs* predicate, boost.multi_index.detail.afe* _Left, boost.multi_index.detail.afe* _Right)
    {
        int less;
        if ((uint)(*(int*)_Left) < (uint)(*(int*)_Right))
        {
            less = 1;
        }
        else
        {
            less = 0;
        }
        bool result = less != 0;
        return result;
    }
    /// <summary>
    /// Forwards to CopyBackward, so _Dest is the end of the destination block, not its start.
    /// </summary>
    internal static unsafe boost.multi_index.detail.afe* CopyRange(boost.multi_index.detail.afe* _First, boost.multi_index.detail.afe* _Last, boost.multi_index.detail.afe* _Dest)
    {
        boost.multi_index.detail.afe* result = CopyBackward(_First, _Last, _Dest);
        return result;
    }
    /// <summary>
    /// Moves back by one 8-byte element; 0x1010 becomes 0x1008.
    /// </summary>
    internal static unsafe boost.multi_index.detail.afe* StepBackward(boost.multi_index.detail.afe* _First)
    {
        _First = (boost.multi_index.detail.afe*)((nint)_First - 8);
        boost.multi_index.detail.afe* result = _First;
        return result;
    }
    /// <summary>
    /// Moves forward by one 8-byte element; 0x1008 becomes 0x1010.
    /// </summary>
    internal static unsafe boost.multi_index.detail.afe* StepForward(boost.multi_index.detail.afe* _First)
    {
        _First = (boost.multi_index.detail.afe*)((nint)_First + 8);
        boost.multi_index.detail.afe* result = _First;
        return result;
    }
    /// <summary>
    /// Stores the two element pointers in the pair's first and second words and returns the pair.
    /// </summary>
    internal static unsafe std.ahd* PairPointers(std.ahd* pair, boost.multi_index.detail.afe** _Val1, boost.multi_index.detail.afe** _Val2)
    {
        *(int*)pair = *(int*)_Val1;
        *(int*)((nint)pair + 4) = *(int*)_Val2;
        return pair;
    }
    /// <summary>
    /// Reads the layer stack pointer from the first word of v. The binding is not read.
    /// </summary>
    internal static unsafe boost.property_tree.json_parser.detail.afl* ExtractLayer(boost._bi.ahc* binding, boost.adf* v)
    {
        boost.property_tree.json_parser.detail.afl* result = (boost.property_tree.json_parser.detail.afl*)*(int*)v;
        return result;
    }
    internal static unsafe boost.property_tree.json_parser.detail.afl.layer* PassThroughLayerRef(boost.property_tree.json_parser.detail.afl.layer* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Returns the pointer it receives without dereferencing it.
    /// </summary>
    internal static unsafe boost.multi_index.detail.aes** PassThroughNodeRef(boost.multi_index.detail.aes** _Arg)
    {
        boost.multi_index.detail.aes** result = _Arg;
        return result;
    }
    internal static unsafe bool* PassThroughBoolRef(bool* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Reinterprets v's address as a pointer to an agg pointer. The list argument is not read.
    /// </summary>
    internal static unsafe boost.property_tree.json_parser.detail.agg** CastToGroupRef(boost._bi.list0* list, boost._bi.adi* v)
    {
        boost.property_tree.json_parser.detail.agg** result = (boost.property_tree.json_parser.detail.agg**)v;
        return result;
    }
    /// <summary>
    /// Reinterprets v's address as a pointer to a character pointer. The list argument is not read.
    /// </summary>
    internal static unsafe sbyte** CastToStringRef(boost._bi.list0* list, boost._bi.adh* v)
    {
        sbyte** result = (sbyte**)v;
        return result;
    }
    internal static unsafe sbyte* PassThroughCharPointer2(sbyte* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Returns the first argument. The character range and locale arguments are not read.
    /// </summary>
    internal static unsafe std.fw* PassThroughFw(std.fw* value, sbyte** first, sbyte** last, boost.property_tree.detail.LocaleHandle* locale)
    {
        return value;
    }
    /// <summary>
    /// Has an empty body, so neither allocator is read or changed.
    /// </summary>
    internal static unsafe void NoOpCharAllocatorPair(std.CharAllocator* _Left, std.CharAllocator* _Right)
    {
    }
    /// <summary>
    /// Exchanges the two character pointers through a temporary. If both arguments are the same
    /// slot, its value is left as it was.
    /// </summary>
    internal static unsafe void SwapStringPointers(sbyte** _Left, sbyte** _Right)
    {
        sbyte* temp = (sbyte*)*(int*)_Left;
        *(int*)_Left = *(int*)_Right;
        *(int*)_Right = (int)temp;
    }
    /// <summary>
    /// Exchanges two 32-bit values through a temporary in the same way.
    /// </summary>
    internal static unsafe void SwapUnsigned(uint* _Left, uint* _Right)
    {
        uint temp = (uint)(*(int*)_Left);
        *(int*)_Left = *(int*)_Right;
        *(int*)_Right = (int)temp;
    }
    /// <summary>
    /// Clears only the first word of the link info and returns the same pointer.
    /// </summary>
    internal static unsafe boost.multi_index.detail.afa.link_info* ResetLinkInfo(boost.multi_index.detail.afa.link_info* info)
    {
        *(int*)info = 0;
        return info;
    }
    /// <summary>
    /// Reads the layer stack pointer stored in the reference's first word.
    /// </summary>
    internal static unsafe boost.property_tree.json_parser.detail.afl* DereferenceLayerStack(boost.adf* reference)
    {
        boost.property_tree.json_parser.detail.afl* result = (boost.property_tree.json_parser.detail.afl*)*(int*)reference;
        return result;
    }
    /// <summary>
    /// Reinterprets the address as a pointer to a character pointer without reading memory.
    /// </summary>
    internal static unsafe sbyte** CastToStringPointer(boost._bi.adh* value)
    {
        sbyte** result = (sbyte**)value;
        return result;
    }
    internal static unsafe boost.property_tree.json_parser.detail.agg** CastToGroupPointer(boost._bi.adi* value)
    {
        boost.property_tree.json_parser.detail.agg** result = (boost.property_tree.json_parser.detail.agg**)value;
        return result;
    }
    /// <summary>
    /// Copies the single word of x into target and returns target, so the result can feed another
    /// assignment.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe boost.multi_index.detail.afg.parent_ref* AssignParentRef(boost.multi_index.detail.afg.parent_ref* target, boost.multi_index.detail.afg.parent_ref* x)
    {
        *(int*)target = *(int*)x;
        return target;
    }
    /// <summary>
    /// Calls fhj with the node address x treated as an adq value and v as the source. The container
    /// argument is not read.
    /// </summary>
    internal static unsafe void ForwardInsert(boost.multi_index.aef* container, boost.multi_index.detail.aes* x, std.adq* v)
    {
        fhj((std.adq*)x, v);
    }
    /// <summary>
    /// Same temporary-based exchange as SwapStringPointers.
    /// </summary>
    internal static unsafe void SwapPointers(sbyte** _Left, sbyte** _Right)
    {
        sbyte* temp = (sbyte*)*(int*)_Left;
        *(int*)_Left = *(int*)_Right;
        *(int*)_Right = (int)temp;
    }
    /// <summary>
    /// Treats _Dest as the end of the destination. The byte count of [_First, _Last) is taken from
    /// _Dest to find where the copy starts. First 0x100, last 0x110 and dest 0x300 copy 16 bytes to
    /// 0x2F0. memmove returns its destination, so the result is the start of the copied block,
    /// 0x2F0, and overlap is allowed.
    /// </summary>
    internal static unsafe boost.multi_index.detail.afe* CopyBackward(boost.multi_index.detail.afe* _First, boost.multi_index.detail.afe* _Last, boost.multi_index.detail.afe* _Dest)
    {
        uint byteCount;
        sbyte* source;
        boost.multi_index.detail.afe* result;
        void* moved;
        sbyte* destinationEnd, sourceEnd;
        source = (sbyte*)_First;
        sourceEnd = (sbyte*)_Last;
        destinationEnd = (sbyte*)_Dest;
        byteCount = (uint)(int)((nint)sourceEnd - (nint)source);
        moved = memmove((void*)((nint)destinationEnd - (int)byteCount), (void*)source, byteCount);
        result = (boost.multi_index.detail.afe*)moved;
        return result;
    }
    /// <summary>
    /// Reads the element pointer stored at _Val.
    /// </summary>
    internal static unsafe boost.multi_index.detail.afe* DereferenceIndexPtr(boost.multi_index.detail.afe** _Val)
    {
        boost.multi_index.detail.afe* result = (boost.multi_index.detail.afe*)*(int*)_Val;
        return result;
    }
    internal static unsafe boost.multi_index.detail.afe* PassThroughIndex(boost.multi_index.detail.afe* _Arg)
    {
        return _Arg;
    }
    internal static unsafe boost.multi_index.detail.afe** PassThroughIndexRef(boost.multi_index.detail.afe** _Arg)
    {
        boost.multi_index.detail.afe** result = _Arg;
        return result;
    }
    /// <summary>
    /// Reads the layer stack pointer from the first word of v. The binding is not read.
    /// </summary>
    internal static unsafe boost.property_tree.json_parser.detail.afl* ExtractStack(boost._bi.ahg* binding, boost.adf* v)
    {
        boost.property_tree.json_parser.detail.afl* result = (boost.property_tree.json_parser.detail.afl*)*(int*)v;
        return result;
    }
    /// <summary>
    /// Stores the locale handle pointer in the comparer's first word. CompareCharsLess later reads
    /// it back from there as its locale.
    /// </summary>
    internal static unsafe std.adm* InitializeComparer(std.adm* comparer, boost.property_tree.detail.LocaleHandle* _Val)
    {
        *(int*)comparer = (int)_Val;
        std.adm* result = comparer;
        return result;
    }
    /// <summary>
    /// Lowers both characters with the comparer's locale and compares the results as signed sbyte
    /// values. For 'a' and 'B', the lowered values 97 and 98 make the result true. Bytes above 127
    /// are negative as sbyte, so they order before plain ASCII letters.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool CompareCharsLess(std.adm* comparer, sbyte* left, sbyte* right)
    {
        std.locale* locale = (std.locale*)*(int*)comparer;
        bool result;
        sbyte leftChar;
        sbyte rightChar = *right;
        leftChar = *left;
        int less;
        if (ToLowerChar(leftChar, locale) < ToLowerChar(rightChar, locale))
        {
            less = 1;
        }
        else
        {
            less = 0;
        }
        result = less != 0;
        return result;
    }
    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe uint* PassThroughUnsignedPtr(uint* _Arg)
    {
        return _Arg;
    }
    internal static unsafe byte* PassThroughBytePtr(byte* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Has an empty body, so neither header is changed.
    /// </summary>
    internal static unsafe void ReleaseHeaderPair(boost.multi_index.detail.afh* first, boost.multi_index.detail.afh* second)
    {
    }
    internal static unsafe void ReleaseHeaderPairAlt(boost.multi_index.detail.afh* first, boost.multi_index.detail.afh* second)
    {
    }
    internal static unsafe void ReleaseHeaderPairOther(boost.multi_index.detail.afh* first, boost.multi_index.detail.afh* second)
    {
    }
    /// <summary>
    /// Same case-insensitive, signed compare as CompareCharsLess. Here the locale handle is cast
    /// straight to std.locale* instead of being read from a comparer.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsLessChar(boost.property_tree.detail.LocaleHandle* locale, sbyte c1, sbyte c2)
    {
        int less;
        if (ToLowerChar(c1, (std.locale*)locale) < ToLowerChar(c2, (std.locale*)locale))
        {
            less = 1;
        }
        else
        {
            less = 0;
        }
        bool result = less != 0;
        return result;
    }
    /// <summary>
    /// Returns the pointer it receives without dereferencing it.
    /// </summary>
    internal static unsafe sbyte** PassThroughStringPtr(sbyte** _Arg)
    {
        sbyte** result = _Arg;
        return result;
    }
    /// <summary>
    /// Allocates nothing and returns _Where, so the caller constructs into memory it already owns.
    /// The size argument is not used.
    /// </summary>
    internal static unsafe void* PlacementNew(uint size, void* _Where, aj.__clr_placement_new_t tag)
    {
        return _Where;
    }
    /// <summary>
    /// Converts a 64-bit time value to broken-down local time with the C runtime. The returned tm
    /// is storage owned by the runtime, which later calls may overwrite. It is null when the
    /// runtime cannot convert the value.
    /// </summary>
    internal static unsafe tm* ToLocalTime(long* _Time)
    {
        tm* result = _localtime64(_Time);
        return result;
    }
    /// <summary>
    /// Interprets the broken-down time as local time and returns seconds since the Unix epoch
    /// through the C runtime. It returns -1 when the time cannot be represented. The runtime may
    /// normalize out-of-range fields of _Tm in place.
    /// </summary>
    internal static unsafe long ToUnixTime(tm* _Tm)
    {
        long result = _mktime64(_Tm);
        return result;
    }
    /// <summary>
    /// Has an empty body.
    /// </summary>
    internal static void ReleaseNothing()
    {
    }
    internal static void ReleaseNothingAlt()
    {
    }
    /// <summary>
    /// Shows the license dialog modally; ShowDialog returns only after it closes. The licenseSystem
    /// argument is not used.
    /// </summary>
    internal static unsafe void ShowLicenseDialog(SignalsLicenseSystemWin* licenseSystem)
    {
        LibActivate.SignalsLicenseSystemDialog sld = new LibActivate.SignalsLicenseSystemDialog();
        byte showInTaskbar;
        try
        {
            // The dialog is shown in the taskbar only when GetApplicationMainWindowHandle returns
            // null. Without this, a dialog with no owning window could not be reached from the
            // taskbar.
            if (GetApplicationMainWindowHandle() == null)
            {
                showInTaskbar = 1;
            }
            else
            {
                showInTaskbar = 0;
            }
            sld.ShowInTaskbar = showInTaskbar != 0;
            sld.ShowDialog();
        }
        finally
        {
            ((global::System.IDisposable)sld).Dispose();
        }
    }
    /// <summary>
    /// Both calls work on the part of the stream at offset 96: fvi runs first, then DestroyIos on
    /// the same address.
    /// </summary>
    internal static unsafe void DisposeNested(std.aik* stream)
    {
        fvi((std.aik*)((nint)stream + 96));
        DestroyIos((std.ReleaseHelper*)((nint)stream + 96));
    }
    internal static unsafe void ResizeString(std.BasicString* str, uint _Newsize, sbyte _Ch)
    {
        // The current length is read from offset 16. A new size not larger than it shrinks the
        // string through SetStringSize; a larger one appends (_Newsize - size) copies of _Ch through AppendChars.
        uint size = (uint)(*(int*)((nint)str + 16));
        // A new size equal to the current length takes this branch too, so no characters are
        // appended.
        if (_Newsize <= size)
        {
            SetStringSize(str, _Newsize);
        }
        else
        {
            AppendChars(str, _Newsize - size, _Ch);
        }
    }
    /// <summary>
    /// Builds a new buffer from old contents plus filler. The first _Old_size bytes are copied,
    /// _Count copies of _Ch follow, then a zero terminator. With an old size of 3 and a count of 2,
    /// the terminator lands at index 5, so _New_ptr needs at least _Old_size + _Count + 1 bytes.
    /// The allocator argument is not used.
    /// </summary>
    internal static unsafe void CopyAndFill(std.bj.__l2.fd* allocator, sbyte* _New_ptr, sbyte* _Old_ptr, uint _Old_size, uint _Count, sbyte _Ch)
    {
        memcpy((void*)_New_ptr, (void*)_Old_ptr, _Old_size);
        memset((void*)((nint)_New_ptr + (int)_Old_size), _Ch, _Count);
        sbyte terminator = 0;
        *(sbyte*)((nint)_New_ptr + (int)(_Old_size + _Count)) = terminator;
    }
    /// <summary>
    /// Sets _Count bytes from _First to _Ch and returns _First, which is what memset returns.
    /// </summary>
    internal static unsafe sbyte* FillChars(sbyte* _First, uint _Count, sbyte _Ch)
    {
        sbyte* result = (sbyte*)memset((void*)_First, _Ch, _Count);
        return result;
    }
    /// <summary>
    /// Same as the other PlacementNew overload: it returns _Where and allocates nothing.
    /// </summary>
    internal static unsafe void* PlacementNew(uint size, void* _Where, ai.__clr_placement_new_t tag)
    {
        return _Where;
    }
    /// <summary>
    /// Passes the value 8192 and the mask 12288 to SetFormatFlags on the stream, then returns the
    /// same stream pointer.
    /// </summary>
    internal static unsafe std.ios_base* ConfigureStream(std.ios_base* _Iosbase)
    {
        SetFormatFlags(_Iosbase, 8192, 12288);
        std.ios_base* result = _Iosbase;
        return result;
    }
    /// <summary>
    /// Maps a version code to a number in two steps: first to an index from 0 to 21, then from that
    /// index to the number. Indices 0 to 3 give 3.5, 4, 4.5 and 5; indices 4 to 20 give 6 up to 22,
    /// one per step. For example, PC_BUSINESS_2016 is index 11 and gives 13. PC_RETAIL_2021 and any
    /// code not listed give 0.
    /// </summary>
    internal static double VersionCodeToVersionDouble(OfficeVer ver)
    {
        double versionNumber;
        var h = ver;
        int h_judge;
        switch (h)
        {
            case OfficeVer.PC_HOME_2007: h_judge = 0; break;
            case OfficeVer.PC_HOME_2010: h_judge = 1; break;
            case OfficeVer.PC_HOME_2013: h_judge = 2; break;
            case OfficeVer.PC_HOME_2016: h_judge = 3; break;
            case OfficeVer.PC_HOME_2019: h_judge = 4; break;
            case OfficeVer.PC_HOME_2021: h_judge = 5; break;
            case OfficeVer.PC_HOME_2022: h_judge = 6; break;
            case OfficeVer.PC_HOME_2024: h_judge = 7; break;
            case OfficeVer.PC_BUSINESS_2007: h_judge = 8; break;
            case OfficeVer.PC_BUSINESS_2010: h_judge = 9; break;
            case OfficeVer.PC_BUSINESS_2013: h_judge = 10; break;
            case OfficeVer.PC_BUSINESS_2016: h_judge = 11; break;
            case OfficeVer.PC_BUSINESS_2019: h_judge = 12; break;
            case OfficeVer.PC_BUSINESS_2021: h_judge = 13; break;
            case OfficeVer.PC_BUSINESS_2022: h_judge = 14; break;
            case OfficeVer.PC_BUSINESS_2024: h_judge = 15; break;
            case OfficeVer.PC_ELITE_2007: h_judge = 16; break;
            case OfficeVer.PC_ELITE_2010: h_judge = 17; break;
            case OfficeVer.PC_ELITE_2013: h_judge = 18; break;
            case OfficeVer.PC_ELITE_2016: h_judge = 19; break;
            case OfficeVer.PC_ELITE_2019: h_judge = 20; break;
            case OfficeVer.PC_RETAIL_2021: h_judge = 21; break;
            default: h_judge = -1; break;
        }
        // Only this second table decides the number. A code missing from the first switch falls to
        // index -1 here and yields 0, the same result as PC_RETAIL_2021.
        switch (h_judge)
        {
            case 0:
                versionNumber = 3.5d;
                break;

            case 1:
                versionNumber = 4d;
                break;

            case 2:
                versionNumber = 4.5d;
                break;

            case 3:
                versionNumber = 5d;
                break;

            case 4:
                versionNumber = 6d;
                break;

            case 5:
                versionNumber = 7d;
                break;

            case 6:
                versionNumber = 8d;
                break;

            case 7:
                versionNumber = 9d;
                break;

            case 8:
                versionNumber = 10d;
                break;

            case 9:
                versionNumber = 11d;
                break;

            case 10:
                versionNumber = 12d;
                break;

            case 11:
                versionNumber = 13d;
                break;

            case 12:
                versionNumber = 14d;
                break;

            case 13:
                versionNumber = 15d;
                break;

            case 14:
                versionNumber = 16d;
                break;

            case 15:
                versionNumber = 17d;
                break;

            case 16:
                versionNumber = 18d;
                break;

            case 17:
                versionNumber = 19d;
                break;

            case 18:
                versionNumber = 20d;
                break;

            case 19:
                versionNumber = 21d;
                break;

            case 20:
                versionNumber = 22d;
                break;

            case 21:
                versionNumber = 0d;
                break;

            default:
                versionNumber = 0d;
                break;
        }
        return versionNumber;
    }
    /// <summary>
    /// Rounds the number to the nearest whole step, with each threshold at a half value; a value
    /// exactly on a threshold moves up. For example, 13.2 gives PC_BUSINESS_2016 and 13.5 gives
    /// PC_BUSINESS_2019. Every value below 8.5, including 0 and negatives, gives PC_HOME_2022, and
    /// 22.5 or more gives PC_RETAIL_2021.
    /// </summary>
    internal static OfficeVer VersionDoubleToVersionCode(double ver)
    {
        OfficeVer ofv;
        // A NaN input fails every comparison in this chain and ends at PC_RETAIL_2021. The codes
        // PC_HOME_2022 through PC_ELITE_2019 convert to a number and back unchanged, for example
        // PC_BUSINESS_2013 to 12 and back. Numbers from the other codes fall below 8.5 and come
        // back as PC_HOME_2022.
        if (ver < 8.5d)
        {
            ofv = OfficeVer.PC_HOME_2022;
        }
        else
        {
            if (ver < 9.5d)
            {
                ofv = OfficeVer.PC_HOME_2024;
            }
            else
            {
                if (ver < 10.5d)
                {
                    ofv = OfficeVer.PC_BUSINESS_2007;
                }
                else
                {
                    if (ver < 11.5d)
                    {
                        ofv = OfficeVer.PC_BUSINESS_2010;
                    }
                    else
                    {
                        if (ver < 12.5d)
                        {
                            ofv = OfficeVer.PC_BUSINESS_2013;
                        }
                        else
                        {
                            if (ver < 13.5d)
                            {
                                ofv = OfficeVer.PC_BUSINESS_2016;
                            }
                            else
                            {
                                if (ver < 14.5d)
                                {
                                    ofv = OfficeVer.PC_BUSINESS_2019;
                                }
                                else
                                {
                                    if (ver < 15.5d)
                                    {
                                        ofv = OfficeVer.PC_BUSINESS_2021;
                                    }
                                    else
                                    {
                                        if (ver < 16.5d)
                                        {
                                            ofv = OfficeVer.PC_BUSINESS_2022;
                                        }
                                        else
                                        {
                                            if (ver < 17.5d)
                                            {
                                                ofv = OfficeVer.PC_BUSINESS_2024;
                                            }
                                            else
                                            {
                                                if (ver < 18.5d)
                                                {
                                                    ofv = OfficeVer.PC_ELITE_2007;
                                                }
                                                else
                                                {
                                                    if (ver < 19.5d)
                                                    {
                                                        ofv = OfficeVer.PC_ELITE_2010;
                                                    }
                                                    else
                                                    {
                                                        if (ver < 20.5d)
                                                        {
                                                            ofv = OfficeVer.PC_ELITE_2013;
                                                        }
                                                        else
                                                        {
                                                            if (ver < 21.5d)
                                                            {
                                                                ofv = OfficeVer.PC_ELITE_2016;
                                                            }
                                                            else
                                                            {
                                                                if (ver < 22.5d)
                                                                {
                                                                    ofv = OfficeVer.PC_ELITE_2019;
                                                                }
                                                                else
                                                                {
                                                                    ofv = OfficeVer.PC_RETAIL_2021;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        return ofv;
    }
    /// <summary>
    /// Only three exact product and level pairs have their own SKU: 31 with 1 is retail, 30 with 1
    /// is volume, and 0 with 2 is retail not genuine. Any other pair, including 31 with 2, gives
    /// PC_OTHERTYPE.
    /// </summary>
    internal static SKUActivated ProductAndLevelToSKU(ProdCode prod, LevCode lev)
    {
        SKUActivated skuact;
        if ((int)prod == 31 && (int)lev == 1)
        {
            skuact = SKUActivated.PC_RETAIL;
        }
        else
        {
            if ((int)prod == 30 && (int)lev == 1)
            {
                skuact = SKUActivated.PC_VL;
            }
            else
            {
                if ((int)prod == 0 && (int)lev == 2)
                {
                    skuact = SKUActivated.PC_RETAIL_NOT_GENUINE;
                }
                else
                {
                    skuact = SKUActivated.PC_OTHERTYPE;
                }
            }
        }
        return skuact;
    }
    /// <summary>
    /// Writes back the product and level pairs that ProductAndLevelToSKU recognizes. Every other
    /// SKU gets 91 and 7, which ProductAndLevelToSKU maps to PC_OTHERTYPE, so each of the four SKUs
    /// converts to a pair and back unchanged. Both output pointers must be writable, because they
    /// are not checked for null.
    /// </summary>
    internal static unsafe void SKUToProductAndLevel(SKUActivated inSKU, ProdCode* outProd, LevCode* outLev)
    {
        var h_judge = inSKU;
        switch (h_judge)
        {
            case SKUActivated.PC_RETAIL:
                *(int*)outProd = 31;
                *(int*)outLev = 1;
                break;

            case SKUActivated.PC_VL:
                *(int*)outProd = 30;
                *(int*)outLev = 1;
                break;

            case SKUActivated.PC_RETAIL_NOT_GENUINE:
                *(int*)outProd = 0;
                *(int*)outLev = 2;
                break;

            default:
                *(int*)outProd = 91;
                *(int*)outLev = 7;
                break;
        }
    }
}
