/*
 * Containers are raw blocks laid out like the C++ library's and read word by word. Rd and Wr take
 * a pointer size ps of 4 or 8, so one helper serves both builds, while helpers that cast words to
 * uint serve only the 4-byte layout. Storage comes from AllocateBlock or @new and goes back
 * through LowFree. Elements are destroyed before their vector's storage is freed, and the named
 * wrappers only fix the element size, the offset and ps.
 */
using System;

// Vectors, trees and the byte deque of both builds, and the destructors of the objects built from them.
// A vector is three pointer-sized words: first, last, end of storage.
internal unsafe partial class Module1
{
    /// <summary>
    /// The 4-byte SKU plus the 88-byte FNELicense after it.
    /// </summary>
    private const uint SkuLicenseSize = 92;

    private static void* AllocateBlock(ulong bytes)
    {
        return bytes >= 4096 ? AllocateLargeBlock64(bytes) : bytes != 0 ? @new(bytes) : null;
    }

    /// <summary>
    /// Frees the storage at first and zeroes all three words, leaving an empty vector; elements
    /// needing destruction must be destroyed before this.
    /// </summary>
    private static void VectorFree(void* vector, int ps)
    {
        LowFree((void*)Rd(vector, 0, ps));
        Wr(vector, 0, ps, 0);
        Wr(vector, ps, ps, 0);
        Wr(vector, 2 * ps, ps, 0);
    }

    // _Emplace_reallocate: a buffer half as large again (at least one more), the new element constructed at
    // where first, then the old elements moved bit-wise around it and the old buffer freed.
    private static byte* VectorEmplaceGrow(void* vector, byte* where, uint elementSize, Action<IntPtr> construct)
    {
        uint* w = (uint*)vector;
        // With elementSize 88, first 1000, last 1176 and end 1264, size is 2 and cap is 3.
        uint size = (w[1] - w[0]) / elementSize, cap = (w[2] - w[0]) / elementSize, max = uint.MaxValue / elementSize;
        if (size == max)
            throw new ArgumentException("vector too long");
        // The capacity grows by half: cap 3 gives max(3, 4) = 4 and cap 0 gives 1. When that
        // growth would pass max, the capacity is max.
        uint newCap = cap > max - cap / 2 ? max : Math.Max(size + 1, cap + cap / 2);
        byte* fresh = (byte*)AllocateBlock((ulong)newCap * elementSize);
        // where is a pointer into the old buffer, at most last, so before is its byte offset from
        // first.
        uint before = (uint)(where - (byte*)w[0]);
        // The new element is built before anything is moved or freed, so a value that points into
        // the old buffer is still intact when it is read.
        construct((IntPtr)(fresh + before));
        memmove(fresh, (void*)w[0], before);
        // The tail from where to last goes one element further on, leaving the constructed element
        // between the two parts.
        memmove(fresh + before + elementSize, where, w[1] - (uint)where);
        LowFree((void*)w[0]);
        w[0] = (uint)fresh;
        w[1] = (uint)fresh + (size + 1) * elementSize;
        w[2] = (uint)fresh + newCap * elementSize;
        // The caller gets the new element at its place in the new buffer.
        return fresh + before;
    }

    // push_back of a plain element of the given size.
    internal static void PodPushBack(void* vector, void* element, uint size, int ps)
    {
        byte* first = (byte*)Rd(vector, 0, ps), last = (byte*)Rd(vector, ps, ps);
        if (last == (byte*)Rd(vector, 2 * ps, ps))
        {
            // With ps 4, an 8-byte element and count 4, newCap is max(5, 6) = 6.
            ulong count = (ulong)(last - first) / size, max = (ps == 4 ? uint.MaxValue : ulong.MaxValue) / size;
            if (count == max)
                throw new ArgumentException("vector too long");
            ulong newCap = count > max - count / 2 ? max : Math.Max(count + 1, count + count / 2);
            byte* fresh = (byte*)AllocateBlock(newCap * size);
            memmove(fresh, first, count * size);
            LowFree(first);
            last = fresh + count * size;
            Wr(vector, 0, ps, (ulong)fresh);
            Wr(vector, 2 * ps, ps, (ulong)(fresh + newCap * size));
        }
        // The element is copied bit-wise into the free slot at last, after any reallocation.
        memmove(last, element, size);
        Wr(vector, ps, ps, (ulong)(last + size));
    }

    internal static void ean(std.VectorBase* vector, ProgInfo.ValidProductAndLevel* value)
    {
        // ValidProductAndLevel elements are 8 bytes in a 4-byte-pointer vector.
        PodPushBack(vector, value, 8u, 4);
    }

    internal static void csa(std.VectorBase* vector)
    {
        VectorFree(vector, 4);
    }

    internal static void dba(std.VectorVal* vector)
    {
        VectorFree(vector, 4);
    }

    // FNELicense (88 bytes): name string, description string at 24, then plain data (flags, expiry tm).
    internal static void ehl(FNELicense* dst, FNELicense* src)
    {
        // Both strings are made empty first, because gpy assigns into existing strings rather than
        // constructing them.
        StrInit(dst, 1, 4);
        StrInit((byte*)dst + 24, 1, 4);
        gpy(dst, src);
    }

    internal static void CopyConstructLicense(FNELicense* dst, FNELicense* src)
    {
        ehl(dst, src);
    }

    internal static void gpy(FNELicense* dst, FNELicense* src)
    {
        // Assigning a licence to itself returns at once.
        if (dst == src)
            return;
        csq((std.BasicString*)dst, (sbyte*)StrData(src, 1, 4), (uint)StrSize(src, 4));
        csq((std.BasicString*)((byte*)dst + 24), (sbyte*)StrData((byte*)src + 24, 1, 4), (uint)StrSize((byte*)src + 24, 4));
        // The 40 bytes of plain data from offset 48 complete the 88-byte licence.
        memcpy((byte*)dst + 48, (byte*)src + 48, 40u);
    }

    private static void LicenseDestroy(void* license)
    {
        // Only the two strings own memory; the plain data needs no release.
        StrTidy(license, 1, 4);
        StrTidy((byte*)license + 24, 1, 4);
    }

    // vector<FNELicense>::_Tidy.
    internal static void ebo(void* vector)
    {
        // Each licence from first up to last, 88 bytes apart, is destroyed before the storage is
        // freed.
        for (uint p = *(uint*)vector; p < ((uint*)vector)[1]; p += 88)
            LicenseDestroy((void*)p);
        VectorFree(vector, 4);
    }

    internal static FNELicense* eqa(std.ActivatedLicenseSet* vector, int where, FNELicense* value)
    {
        // where arrives as an int holding the insertion pointer.
        return (FNELicense*)VectorEmplaceGrow(vector, (byte*)(uint)where, 88, p => ehl((FNELicense*)p, value));
    }

    // SKU_FNELicense: the SKU, then the licence at 4.
    private static void SkuLicenseCopy(byte* dst, byte* src)
    {
        *(int*)dst = *(int*)src;
        // The licence sits after the 4-byte SKU.
        ehl((FNELicense*)(dst + 4), (FNELicense*)(src + 4));
    }

    /// <summary>
    /// The copy is constructed at last with no capacity check, so there must be room before end of
    /// storage.
    /// </summary>
    internal static SKU_FNELicense* epb(LicenseVectorView* vector, SKU_FNELicense* value)
    {
        uint* w = (uint*)vector;
        byte* slot = (byte*)w[1];
        SkuLicenseCopy(slot, (byte*)value);
        w[1] += SkuLicenseSize;
        return (SKU_FNELicense*)slot;
    }

    internal static SKU_FNELicense* epw(LicenseVectorView* vector, int where, SKU_FNELicense* value)
    {
        return (SKU_FNELicense*)VectorEmplaceGrow(vector, (byte*)(uint)where, SkuLicenseSize, p => SkuLicenseCopy((byte*)p, (byte*)value));
    }

    internal static void epo(LicenseVectorView* vector)
    {
        // Only the licence at offset 4 of each element needs destroying.
        for (uint p = *(uint*)vector; p < ((uint*)vector)[1]; p += SkuLicenseSize)
            LicenseDestroy((void*)(p + 4));
        VectorFree(vector, 4);
    }

    // The check's own member needing cleanup is the program info's product list at 96.
    internal static void cpv(ActivateCheck* check)
    {
        csa((std.VectorBase*)((byte*)check + 96));
    }

    // FNEActivationHelperBase: activated licences at 8, pending at 20, the activation licence at 32.
    internal static void ehu(FNEActivationHelperBase* helper)
    {
        // Members go in reverse order: the activation licence, then pending, then activated.
        LicenseDestroy((byte*)helper + 32);
        ebo((byte*)helper + 20);
        ebo((byte*)helper + 8);
    }

    // UTF8String keeps its text in a std::string at 0.
    internal static void gle(UTF8StringBase* text)
    {
        DestroyString((std.BasicString*)text);
    }

    // std::_Tree: head node and size; nodes are left, parent, right, colour and is-nil bytes, then the
    // element (kept as plain data). Destruction frees every node, then the head.
    private static void TreeDestroy(void* tree)
    {
        // The first word is the head node; a null head means nothing was ever allocated.
        byte* head = (byte*)*(uint*)tree;
        if (head == null)
            return;
        // The head's parent word is the root. After freeing the head, the head and size words are
        // zeroed together as one 8-byte write.
        TreeErase((byte*)*(uint*)(head + 4));
        LowFree(head);
        *(ulong*)tree = 0;
    }

    private static void TreeErase(byte* node)
    {
        // Byte 13 is is-nil, so the walk stops at the head that every leaf points to. Each right
        // subtree is erased recursively and the left chain by the loop.
        while (node[13] == 0)
        {
            TreeErase((byte*)*(uint*)(node + 8));
            byte* left = (byte*)*(uint*)node;
            LowFree(node);
            node = left;
        }
    }

    /// <summary>
    /// The map, multimap, multiset and nf trees all hold plain elements, so the shared destruction
    /// serves them all.
    /// </summary>
    internal static void dam(std.MapImpl* tree)
    {
        TreeDestroy(tree);
    }

    internal static void daq(std.MultiMapImpl* tree)
    {
        TreeDestroy(tree);
    }

    internal static void dau(std.MultiSetImpl* tree)
    {
        TreeDestroy(tree);
    }

    internal static void dbh(std.nf* tree)
    {
        TreeDestroy(tree);
    }

    // std::deque<unsigned char>: proxy, map, map size, offset, size (pointer-sized words); 16-byte blocks.
    private static void DequeInit(void* deque, int ps)
    {
        // The proxy holds the deque's address and a null second word, and the deque's first word
        // points to it.
        memset(deque, 0, (uint)(5 * ps));
        byte* proxy = (byte*)@new((ulong)(2 * ps));
        Wr(proxy, 0, ps, (ulong)deque);
        Wr(proxy, ps, ps, 0);
        Wr(deque, 0, ps, (ulong)proxy);
    }

    private static void DequeDestroy(void* deque, int ps)
    {
        // Each entry of the map is freed from the last index down, then the map, then the proxy;
        // the words are zeroed to leave an empty deque.
        byte* map = (byte*)Rd(deque, ps, ps);
        for (ulong i = Rd(deque, 2 * ps, ps); i > 0; i--)
            LowFree((void*)Rd(map, (long)(i - 1) * ps, ps));
        LowFree(map);
        LowFree((void*)Rd(deque, 0, ps));
        memset(deque, 0, (uint)(5 * ps));
    }

    private static void DequeGrowMap(void* deque, int ps)
    {
        // The map doubles until it has gained at least one slot and holds at least 8: size 0 gives
        // 1, 2, 4, then 8, and 8 gives 16. Sizes therefore stay powers of two, which the masks
        // below need.
        ulong mapSize = Rd(deque, 2 * ps, ps), newSize = mapSize > 0 ? mapSize : 1;
        while (newSize - mapSize < 1 || newSize < 8)
            newSize *= 2;
        ulong count = newSize - mapSize, blockOff = Rd(deque, 3 * ps, ps) / 16;
        byte* old = (byte*)Rd(deque, ps, ps);
        byte* map = (byte*)AllocateBlock(newSize * (ulong)ps);
        memset(map, 0, newSize * (ulong)ps);
        // The slots from the first used block to the old end keep their indexes. The slots before
        // it wrapped around, so they go after the old end if they fit, else the overflow goes to
        // the start. With 8 slots, blockOff 6 and 16 new, slots 0 to 5 move to 8 to 13.
        MovePointerBlock((byte**)(old + blockOff * (ulong)ps), (byte**)(old + mapSize * (ulong)ps), (byte**)(map + blockOff * (ulong)ps));
        if (blockOff <= count)
        {
            MovePointerBlock((byte**)old, (byte**)(old + blockOff * (ulong)ps), (byte**)(map + mapSize * (ulong)ps));
        }
        else
        {
            MovePointerBlock((byte**)old, (byte**)(old + count * (ulong)ps), (byte**)(map + mapSize * (ulong)ps));
            MovePointerBlock((byte**)(old + count * (ulong)ps), (byte**)(old + blockOff * (ulong)ps), (byte**)map);
        }
        LowFree(old);
        Wr(deque, ps, ps, (ulong)map);
        Wr(deque, 2 * ps, ps, newSize);
    }

    private static void DequePushBack(void* deque, byte value, int ps)
    {
        ulong size = Rd(deque, 4 * ps, ps);
        // The map grows only when the next byte starts a new block and the map has no spare slot
        // for it: size 0, offset 0 and map size 0 give 0 <= 1, so it grows to 8.
        if ((Rd(deque, 3 * ps, ps) + size) % 16 == 0 && Rd(deque, 2 * ps, ps) <= (size + 16) / 16)
            DequeGrowMap(deque, ps);
        // The offset is wrapped to the map's capacity in bytes, mapSize times 16.
        ulong off = Rd(deque, 3 * ps, ps) & (Rd(deque, 2 * ps, ps) * 16 - 1);
        Wr(deque, 3 * ps, ps, off);
        // The block index wraps around the map, which is used as a ring.
        ulong at = off + size, block = (at / 16) & (Rd(deque, 2 * ps, ps) - 1);
        byte* map = (byte*)Rd(deque, ps, ps);
        // Blocks are allocated on first use, 16 bytes each.
        if (Rd(map, (long)block * ps, ps) == 0)
            Wr(map, (long)block * ps, ps, (ulong)@new(16u));
        ((byte*)Rd(map, (long)block * ps, ps))[at % 16] = value;
        Wr(deque, 4 * ps, ps, size + 1);
    }

    // A deque iterator: the deque, then the offset of its element.
    private static byte* DequeElement(void* iterator, int ps)
    {
        byte* deque = (byte*)Rd(iterator, 0, ps);
        // The same wrapping as in DequePushBack finds the block and the byte within it.
        ulong off = Rd(iterator, ps, ps), block = (off / 16) & (Rd(deque, 2 * ps, ps) - 1);
        return (byte*)Rd((void*)Rd(deque, ps, ps), (long)block * ps, ps) + off % 16;
    }

    internal static byte** MovePointerBlock(byte** first, byte** last, byte** dest)
    {
        // The end of the destination is returned.
        ulong bytes = (ulong)((byte*)last - (byte*)first);
        memmove(dest, first, bytes);
        return (byte**)((byte*)dest + bytes);
    }

    /// <summary>
    /// The akg deque and its iterator use the 4-byte layout.
    /// </summary>
    internal static void InitByteDeque(std.akg* deque)
    {
        DequeInit(deque, 4);
    }

    internal static void ClearByteDeque(std.akg* deque)
    {
        DequeDestroy(deque, 4);
    }

    internal static void StoreByte(std.akg* deque, byte* value)
    {
        DequePushBack(deque, *value, 4);
    }

    internal static byte* GetBlockIteratorByte(std.akk* iterator)
    {
        return DequeElement(iterator, 4);
    }

    /// <summary>
    /// The aaa deque and its aae iterator use the 8-byte layout.
    /// </summary>
    internal static void hmk(std.aaa* deque)
    {
        DequeInit(deque, 8);
    }

    internal static void hmj(std.aaa* deque)
    {
        DequeDestroy(deque, 8);
    }

    internal static void hnp(std.aaa* deque, byte* value)
    {
        DequePushBack(deque, *value, 8);
    }

    internal static byte* hnc(std.aae* iterator)
    {
        return DequeElement(iterator, 8);
    }

    // The bit queue is a deque of bytes holding one bit each.
    internal static void PushBit(ax.BitQueue* queue, byte bit)
    {
        // Each bit is stored as one whole byte in the 4-byte-layout deque.
        StoreByte((std.akg*)queue, &bit);
    }

    internal static void hlz(ao.BitQueue* queue, byte bit)
    {
        // The ao bit queue uses the 8-byte-layout deque.
        hnp((std.aaa*)queue, &bit);
    }
}
