using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

// The library's heap and the C++ runtime pieces under it. The 32-bit build keeps pointers in 32-bit words
// (some widened as signed ints), so every block is carved from memory mapped below 2 GiB. Code pointers (vtable slots,
// boost::function managers, ios callbacks) can't fit a 32-bit slot either: a slot holds an index into NativeCode.
internal unsafe partial class Module1
{
    [DllImport("libc", EntryPoint = "mmap")]
    private static extern IntPtr LowMmap(IntPtr addr, UIntPtr len, int prot, int flags, int fd, IntPtr off);

    [DllImport("libc", EntryPoint = "munmap")]
    private static extern int LowMunmap(IntPtr addr, UIntPtr len);

    [DllImport("msvcrt", EntryPoint = "memmove")]
    private static extern void* CrtMemmove(void* dst, void* src, UIntPtr n);

    [DllImport("msvcrt", EntryPoint = "memset")]
    private static extern void* CrtMemset(void* dst, int c, UIntPtr n);

    private static readonly object heapLock = new object();
    // Free blocks by size class: class k holds blocks of 32 << k bytes, a 16-byte header included.
    private static readonly uint[] freeBlocks = new uint[17];
    private static uint chunkNext, chunkEnd;

    private static byte* MapLow(ulong len)
    {
        // MAP_PRIVATE | MAP_ANONYMOUS, plus MAP_32BIT on x86-64; Arm has no MAP_32BIT, so low hints are tried.
        int flags = 0x22 | (RuntimeInformation.ProcessArchitecture == Architecture.X64 ? 0x40 : 0);
        for (ulong hint = 0x10000000; hint + len <= 0x80000000; hint += 0x8000000)
        {
            IntPtr p = LowMmap((IntPtr)(long)hint, (UIntPtr)len, 3, flags, -1, IntPtr.Zero);
            if (p == (IntPtr)(-1))
                continue;
            if ((ulong)p + len <= 0x80000000)
                return (byte*)p;
            LowMunmap(p, (UIntPtr)len);
        }
        throw new OutOfMemoryException("no address space below 2 GiB");
    }

    // The header word before a block holds its start, the one before that its class (255: mapped alone).
    internal static void* LowAlloc(ulong n, uint align)
    {
        ulong need = n + 16 + (align > 16 ? align : 0);
        byte* start;
        int k = 0;
        if (need > 1u << 20)
        {
            ulong len = (need + 0xFFFF) & ~0xFFFFUL;
            start = MapLow(len);
            *(uint*)start = (uint)len;
            k = 255;
        }
        else
        {
            while ((32UL << k) < need)
                k++;
            lock (heapLock)
            {
                if (freeBlocks[k] != 0)
                {
                    start = (byte*)freeBlocks[k];
                    freeBlocks[k] = *(uint*)start;
                }
                else
                {
                    if (chunkEnd - chunkNext < 32u << k)
                    {
                        chunkNext = (uint)MapLow(4u << 20);
                        chunkEnd = chunkNext + (4u << 20);
                    }
                    start = (byte*)chunkNext;
                    chunkNext += 32u << k;
                }
            }
        }
        byte* p = start + 16;
        if (align > 16)
            p = (byte*)(((ulong)p + align - 1) & ~(ulong)(align - 1));
        ((uint*)p)[-1] = (uint)start;
        ((uint*)p)[-2] = (uint)k;
        return p;
    }

    internal static void LowFree(void* p)
    {
        if (p == null)
            return;
        byte* start = (byte*)((uint*)p)[-1];
        int k = (int)((uint*)p)[-2];
        if (k == 255)
        {
            LowMunmap((IntPtr)start, (UIntPtr)(*(uint*)start));
            return;
        }
        lock (heapLock)
        {
            *(uint*)start = freeBlocks[k];
            freeBlocks[k] = (uint)start;
        }
    }

    internal static void* @new(uint n)
    {
        return LowAlloc(n, 16);
    }

    internal static void* @new(ulong n)
    {
        return LowAlloc(n, 16);
    }

    internal static void* AllocateMemory(uint n)
    {
        return @new(n);
    }

    // Blocks of 4096 bytes or more are aligned to 32 bytes, as the big-block path of the allocator does.
    internal static void* AllocateLargeBlock(uint n)
    {
        return LowAlloc(n, 32);
    }

    internal static void* AllocateAligned(uint n)
    {
        return AllocateLargeBlock(n);
    }

    internal static void* AllocateLargeBlock64(ulong n)
    {
        return LowAlloc(n, 32);
    }

    internal static void delete(void* p, uint size)
    {
        LowFree(p);
    }

    internal static void delete(void* p, ulong size)
    {
        LowFree(p);
    }

    internal static void FreeMemory(sbyte* p)
    {
        LowFree(p);
    }

    internal static void FreeNativeBuffer(void* p)
    {
        LowFree(p);
    }

    // msclr's marshalling buffer: new char[n] and delete[], the pointer handed over as a 32-bit int.
    internal static void* NewMarshalBuffer(uint n)
    {
        return @new(n);
    }

    internal static void* NewMarshalBuffer64(ulong n)
    {
        return @new(n);
    }

    internal static void DeleteMarshalBuffer(int p)
    {
        LowFree((void*)(uint)p);
    }

    internal static void DeleteMarshalBuffer64(void* p)
    {
        LowFree(p);
    }

    // std::_Throw_bad_array_new_length: an element count whose byte size would not fit.
    internal static void ThrowBadArrayNewLength()
    {
        throw new OutOfMemoryException("bad array new length");
    }

    internal static void ThrowLengthError()
    {
        ThrowBadArrayNewLength();
    }

    internal static void ThrowLengthError64()
    {
        ThrowBadArrayNewLength();
    }

    internal static void ThrowInvalidStringPosition()
    {
        throw new ArgumentOutOfRangeException("_Off", "invalid string position");
    }

    internal static void ThrowInvalidNarrowStringPosition()
    {
        ThrowInvalidStringPosition();
    }

    // boost::detail::variant::forced_return: only an index outside the variant's alternatives gets here.
    internal static void VariantForcedReturn()
    {
        throw new InvalidOperationException("variant index out of range");
    }

    internal static void VariantForcedReturn64()
    {
        VariantForcedReturn();
    }

    internal static void* memcpy(void* dst, void* src, uint n)
    {
        return CrtMemmove(dst, src, (UIntPtr)n);
    }

    internal static void* memcpy(void* dst, void* src, ulong n)
    {
        return CrtMemmove(dst, src, (UIntPtr)n);
    }

    internal static void* memmove(void* dst, void* src, uint n)
    {
        return CrtMemmove(dst, src, (UIntPtr)n);
    }

    internal static void* memmove(void* dst, void* src, ulong n)
    {
        return CrtMemmove(dst, src, (UIntPtr)n);
    }

    internal static void* memset(void* dst, int c, uint n)
    {
        return CrtMemset(dst, c, (UIntPtr)n);
    }

    internal static void* memset(void* dst, int c, ulong n)
    {
        return CrtMemset(dst, c, (UIntPtr)n);
    }

    // Code reached through a 32-bit slot: index 0 stays null, like a null function pointer.
    internal static readonly List<Delegate> NativeCode = new List<Delegate> { null };

    internal static uint ToNativeCode(Delegate d)
    {
        lock (NativeCode)
        {
            NativeCode.Add(d);
            return (uint)(NativeCode.Count - 1);
        }
    }

    internal static T NativeFunction<T>(ulong slotValue) where T : Delegate
    {
        lock (NativeCode)
            return (T)NativeCode[(int)slotValue];
    }

    // Slot i of the vtable that obj's first word points to; ps is the build's pointer size (4 in the 32-bit
    // build, 8 in the 64-bit build).
    internal static T Virtual<T>(void* obj, int slot, int ps = 4) where T : Delegate
    {
        if (ps == 4)
            return NativeFunction<T>(((uint*)*(uint*)obj)[slot]);
        return NativeFunction<T>(((ulong*)*(ulong*)obj)[slot]);
    }

    // A pointer-sized word at off: 4 bytes in the 32-bit build (ps 4), 8 in the 64-bit build (ps 8).
    internal static ulong Rd(void* p, long off, int ps)
    {
        return ps == 4 ? *(uint*)((byte*)p + off) : *(ulong*)((byte*)p + off);
    }

    internal static void Wr(void* p, long off, int ps, ulong v)
    {
        if (ps == 4)
            *(uint*)((byte*)p + off) = (uint)v;
        else
            *(ulong*)((byte*)p + off) = v;
    }

    // boost::detail::sp_counted_base: vptr, use_count_, weak_count_; dispose is slot 1 and destroy slot 2.
    internal static void SpCountedBaseRelease(uint pi)
    {
        SharedRelease((void*)pi, 4);
    }

    internal static void SharedRelease(void* pi, int ps)
    {
        if (pi != null && Interlocked.Decrement(ref *(int*)((byte*)pi + ps)) == 0)
        {
            Virtual<Action<IntPtr>>(pi, 1, ps)((IntPtr)pi);
            WeakRelease(pi, ps);
        }
    }

    internal static void WeakRelease(void* pi, int ps)
    {
        if (pi != null && Interlocked.Decrement(ref *(int*)((byte*)pi + ps + 4)) == 0)
            Virtual<Action<IntPtr>>(pi, 2, ps)((IntPtr)pi);
    }

    // weak_ptr::lock: a new use only while one is left.
    internal static bool AddRefLock(void* pi, int ps)
    {
        int* use = (int*)((byte*)pi + ps);
        for (int c = *use; c != 0; c = *use)
        {
            if (Interlocked.CompareExchange(ref *use, c + 1, c) == c)
                return true;
        }
        return false;
    }

    // std::_Ref_count_base: vptr, _Uses, _Weaks; _Destroy is slot 0 and _Delete_this slot 1.
    internal static void RefCountBaseDecref(uint rep)
    {
        int* counts = (int*)((byte*)rep + 4);
        if (Interlocked.Decrement(ref counts[0]) == 0)
        {
            Virtual<Action<IntPtr>>((void*)rep, 0)((IntPtr)rep);
            if (Interlocked.Decrement(ref counts[1]) == 0)
                Virtual<Action<IntPtr>>((void*)rep, 1)((IntPtr)rep);
        }
    }

    // exception_ptr is a shared_ptr: the object word, then the _Ref_count_base word.
    internal static void __ExceptionPtrCopy(std.exception_ptr* dst, std.exception_ptr* src)
    {
        uint* d = (uint*)dst, s = (uint*)src;
        d[0] = s[0];
        d[1] = s[1];
        if (d[1] != 0)
            Interlocked.Increment(ref *(int*)(d[1] + 4));
    }

    internal static void __ExceptionPtrDestroy(std.exception_ptr* p)
    {
        uint rep = ((uint*)p)[1];
        if (rep != 0)
            RefCountBaseDecref(rep);
    }

    // The decorated name follows the 4-byte undecorated-name pointer; its leading '.' is skipped.
    internal static int __std_type_info_compare(__std_type_info_data* left, __std_type_info_data* right)
    {
        if (left == right)
            return 0;
        sbyte* l = (sbyte*)left + 5, r = (sbyte*)right + 5;
        while (*l == *r && *l != 0)
        {
            l++;
            r++;
        }
        return (byte)*l - (byte)*r;
    }

    // _RTL_CRITICAL_SECTION words: DebugInfo, LockCount, RecursionCount, OwningThread, LockSemaphore, SpinCount.
    internal static void InitializeCriticalSection(_RTL_CRITICAL_SECTION* cs)
    {
        InitializeCriticalSectionAndSpinCount(cs, 0);
    }

    internal static int InitializeCriticalSectionAndSpinCount(_RTL_CRITICAL_SECTION* cs, uint spinCount)
    {
        int* w = (int*)cs;
        w[0] = w[1] = w[2] = w[3] = w[4] = 0;
        w[5] = (int)spinCount;
        return 1;
    }

    internal static void DeleteCriticalSection(_RTL_CRITICAL_SECTION* cs)
    {
        int* w = (int*)cs;
        w[1] = w[2] = w[3] = 0;
    }

    internal static void EnterCriticalSection(_RTL_CRITICAL_SECTION* cs)
    {
        int* w = (int*)cs;
        int me = Thread.CurrentThread.ManagedThreadId;
        if (Volatile.Read(ref w[3]) != me)
        {
            SpinWait wait = default(SpinWait);
            while (Interlocked.CompareExchange(ref w[1], 1, 0) != 0)
                wait.SpinOnce();
            w[3] = me;
        }
        w[2]++;
    }

    internal static void LeaveCriticalSection(_RTL_CRITICAL_SECTION* cs)
    {
        int* w = (int*)cs;
        if (--w[2] == 0)
        {
            w[3] = 0;
            Volatile.Write(ref w[1], 0);
        }
    }
}
