/*
 * Implements the basic_string operations the program needs directly on raw memory with the layout
 * described below, for narrow (w 1) and wide (w 2) characters and both pointer widths. StrSize,
 * StrCapacity and StrData read the header, and StrData chooses between the inline buffer and the
 * heap pointer from the capacity alone, so a valid capacity must be in place before any other
 * call; StrInit provides that. Most mutating wrappers go through StrReplace, which validates the
 * request, copies the incoming characters aside, grows or shifts the buffer and finally lets
 * StrSetSize store the size and terminator. StrTidy releases a heap block and leaves the string
 * empty and reusable, and swaps exchange the raw header bytes.
 */
using System;

// std::string and std::wstring as both builds lay them out: a 16-byte inline buffer or a pointer at 0, the
// size at 16 and the capacity after it, each a pointer-sized word (ps: 4 in the 32-bit build, 8 in the 64-bit
// build). w is the character size; up to 16 / w - 1 characters stay inline. Heap pointers are written as 8 bytes,
// zero-extended in the 32-bit build.
internal unsafe partial class Module1
{
    /// <summary>
    /// The size word is at offset 16 in both builds, 4 bytes wide with ps 4 and 8 bytes otherwise;
    /// it counts characters, not bytes.
    /// </summary>
    internal static ulong StrSize(void* s, int ps)
    {
        return ps == 4 ? *(uint*)((byte*)s + 16) : *(ulong*)((byte*)s + 16);
    }

    /// <summary>
    /// Capacity sits right after the size word, so at 20 with 4-byte words and at 24 with 8-byte
    /// words; it counts characters and leaves out the terminator.
    /// </summary>
    internal static ulong StrCapacity(void* s, int ps)
    {
        return ps == 4 ? *(uint*)((byte*)s + 20) : *(ulong*)((byte*)s + 24);
    }

    internal static byte* StrData(void* s, int w, int ps)
    {
        // A capacity below 16 / w (at most 15 narrow, 7 wide) means the characters are in the
        // inline buffer at offset 0; otherwise offset 0 holds a heap pointer, of which the 32-bit
        // build reads only the low 4 bytes.
        if (StrCapacity(s, ps) < (ulong)(16 / w))
            return (byte*)s;
        return ps == 4 ? (byte*)*(uint*)s : (byte*)*(ulong*)s;
    }

    /// <summary>
    /// The caller must keep size within the capacity, because the terminator goes at data + size *
    /// w. Writing byte 0 and byte w - 1 clears a whole wide character; for narrow they are the same
    /// byte.
    /// </summary>
    private static void StrSetSize(void* s, int w, int ps, ulong size)
    {
        if (ps == 4)
            *(uint*)((byte*)s + 16) = (uint)size;
        else
            *(ulong*)((byte*)s + 16) = size;
        byte* end = StrData(s, w, ps) + size * (ulong)w;
        end[0] = 0;
        end[w - 1] = 0;
    }

    // An empty string: capacity 15 (narrow) or 7 (wide), inline buffer holding the terminator.
    internal static void StrInit(void* s, int w, int ps)
    {
        // Capacity is written before StrSetSize so that StrData, called inside it, sees an inline
        // capacity and writes the terminator into the inline buffer instead of following whatever
        // is at offset 0.
        if (ps == 4)
            *(uint*)((byte*)s + 20) = (uint)(16 / w - 1);
        else
            *(ulong*)((byte*)s + 24) = (ulong)(16 / w - 1);
        StrSetSize(s, w, ps, 0);
    }

    internal static void StrTidy(void* s, int w, int ps)
    {
        // Only a capacity of at least 16 / w means a heap block; StrInit then resets capacity and
        // size, so a second tidy frees nothing.
        if (StrCapacity(s, ps) >= (ulong)(16 / w))
            LowFree(StrData(s, w, ps));
        StrInit(s, w, ps);
    }

    // replace(off, removed, p, n); fill >= 0 inserts n copies of that character instead of reading p.
    internal static void* StrReplace(void* s, int w, int ps, ulong off, ulong removed, void* p, ulong n, int fill = -1)
    {
        ulong size = StrSize(s, ps), cap = StrCapacity(s, ps);
        // off equal to size is accepted and means appending; anything past it throws.
        if (off > size)
            ThrowInvalidStringPosition();
        // Removal is clamped to the characters after off, so a huge count such as ulong.MaxValue
        // erases to the end.
        if (removed > size - off)
            removed = size - off;
        ulong max = ps == 4 ? 0x7FFFFFFEUL / (ulong)w : 0x7FFFFFFFFFFFFFFEUL / (ulong)w;
        // max is the largest size in characters; comparing n with max minus what remains after
        // removal keeps the sum from overflowing.
        if (n > max - (size - removed))
            throw new ArgumentException("string too long");
        // The incoming characters are copied into a separate managed buffer first, so p may point
        // into this string's own storage without the later moves or the free of the old block
        // changing what gets inserted.
        byte[] insert = new byte[n * (ulong)w];
        fixed (byte* ins = insert)
        {
            // Fill mode puts the low byte first and the byte shifted by 8 * (w - 1) last in each
            // character, so a wide fill of 0x0041 stores 0x41 then 0x00; for narrow both writes
            // hit the same byte.
            for (ulong i = 0; fill >= 0 && i < n; i++)
            {
                ins[i * (ulong)w] = (byte)fill;
                ins[i * (ulong)w + (ulong)w - 1] = (byte)(fill >> (8 * (w - 1)));
            }
            if (fill < 0 && n != 0)
                memmove(ins, p, n * (ulong)w);
            // tail is the byte length of the characters after the removed range, which end up
            // right after the inserted ones.
            ulong newSize = size - removed + n, tail = (size - off - removed) * (ulong)w;
            byte* data = StrData(s, w, ps);
            if (newSize > cap)
            {
                ulong mask = (ulong)(16 / w - 1);
                // The new capacity is at least newSize with all mask bits set and at least 1.5
                // times the old one, clamped to max. Narrow example: cap 15 and newSize 20 give 20
                // | 15 = 31 against 15 + 7 = 22, so 31, and 32 bytes are allocated.
                ulong newCap = (newSize | mask) > max ? max : cap > max - cap / 2 ? max : Math.Max(newSize | mask, cap + cap / 2);
                // One extra character for the terminator.
                ulong bytes = (newCap + 1) * (ulong)w;
                byte* fresh = (byte*)(bytes >= 4096 ? AllocateLargeBlock64(bytes) : @new(bytes));
                // The prefix and the tail go straight to their final places, leaving a gap of n
                // characters at off for the insert.
                memmove(fresh, data, off * (ulong)w);
                memmove(fresh + (off + n) * (ulong)w, data + (off + removed) * (ulong)w, tail);
                // The old block is freed only when its capacity shows a heap buffer; the inline
                // buffer belongs to the object.
                if (cap > mask)
                    LowFree(data);
                *(ulong*)s = (ulong)fresh;
                if (ps == 4)
                    *(uint*)((byte*)s + 20) = (uint)newCap;
                else
                    *(ulong*)((byte*)s + 24) = newCap;
                data = fresh;
            }
            else
            {
                // In place, the tail moves by n - removed characters in either direction, so
                // source and destination can overlap here.
                memmove(data + (off + n) * (ulong)w, data + (off + removed) * (ulong)w, tail);
            }
            if (n != 0)
                memmove(data + off * (ulong)w, ins, n * (ulong)w);
            // Size and terminator are written last, after all characters are in place.
            StrSetSize(s, w, ps, newSize);
        }
        return s;
    }

    internal static bool StrEquals(void* s, int ps, byte* p, ulong n)
    {
        // A size mismatch returns before any byte is read, so p only needs n readable bytes;
        // comparison is bytewise with w 1.
        if (StrSize(s, ps) != n)
            return false;
        byte* d = StrData(s, 1, ps);
        for (ulong i = 0; i < n; i++)
        {
            if (d[i] != p[i])
                return false;
        }
        return true;
    }

    private static ulong CStrLength(sbyte* p)
    {
        // Counts bytes up to, not including, the first zero, so p must be zero-terminated.
        ulong n = 0;
        while (p[n] != 0)
            n++;
        return n;
    }

    // append(p, n) and append(n, ch): resize grows through the second.
    internal static std.BasicString* AppendChars(std.BasicString* s, sbyte* p, uint n)
    {
        // Appending is a replace of nothing at the current end, always in the narrow 32-bit
        // layout.
        return (std.BasicString*)StrReplace(s, 1, 4, StrSize(s, 4), 0, p, n);
    }

    internal static std.BasicString* AppendChars(std.BasicString* s, uint n, sbyte ch)
    {
        // ch passes through byte so that a negative char becomes 128 to 255 and fill stays
        // non-negative; with fill < 0, StrReplace would copy n characters from p, which is null
        // here.
        return (std.BasicString*)StrReplace(s, 1, 4, StrSize(s, 4), 0, null, n, (byte)ch);
    }

    internal static std.BasicString* csq(std.BasicString* s, sbyte* p, uint n)
    {
        // Replaces the entire current content, so the result holds exactly p's n characters.
        return (std.BasicString*)StrReplace(s, 1, 4, 0, StrSize(s, 4), p, n);
    }

    internal static void DestroyString(std.BasicString* s)
    {
        // Frees a heap buffer if there is one and leaves an empty narrow string in the 32-bit
        // layout.
        StrTidy(s, 1, 4);
    }

    internal static void DestroyWideString(std.StringBuffer* s)
    {
        StrTidy(s, 2, 4);
    }

    // Copies _Right's contents into a string that was just tidied.
    internal static void CopyString(std.BasicString* s, std.BasicString* right)
    {
        // s needs valid header words, because its current size is read to replace all of it.
        StrReplace(s, 1, 4, 0, StrSize(s, 4), StrData(right, 1, 4), StrSize(right, 4));
    }

    internal static void CopyWideString(std.StringBuffer* s, std.StringBuffer* right)
    {
        StrReplace(s, 2, 4, 0, StrSize(s, 4), StrData(right, 2, 4), StrSize(right, 4));
    }

    internal static uint FindWideChar(char* p, uint size, uint off, char ch)
    {
        // Linear scan from off; off at or past size returns uint.MaxValue without reading.
        for (uint i = off; i < size; i++)
        {
            if (p[i] == ch)
                return i;
        }
        return uint.MaxValue;
    }

    internal static bool dac(std.BasicString* left, std.BasicString* right)
    {
        return StrEquals(left, 4, StrData(right, 1, 4), StrSize(right, 4));
    }

    internal static bool dac(std.BasicString* left, sbyte* right)
    {
        return StrEquals(left, 4, (byte*)right, CStrLength(right));
    }

    internal static bool EqualsString(std.BasicString* left, std.BasicString* right)
    {
        return dac(left, right);
    }

    internal static bool EqualsCString(std.BasicString* left, sbyte* right)
    {
        return dac(left, right);
    }

    internal static void PushBackWideChar(std.StringBuffer* s, char ch)
    {
        // char widens to 0 through 65535, so the fill path takes it and stores both of its bytes.
        StrReplace(s, 2, 4, StrSize(s, 4), 0, null, 1, ch);
    }

    internal static void PushBackChar(std.BasicString* s, sbyte ch)
    {
        StrReplace(s, 1, 4, StrSize(s, 4), 0, null, 1, (byte)ch);
    }

    // find(p, off, n) over [hay, hay + size): an empty needle is found at off; uint.MaxValue is npos.
    internal static uint FindChars(sbyte* hay, uint size, uint off, sbyte* p, uint n)
    {
        // n is checked against size first so that size - n cannot wrap. Example: hay "abcab", size
        // 5, needle "ab", off 1 tries i = 1, 2, 3 and returns 3.
        if (n > size || off > size - n)
            return uint.MaxValue;
        for (uint i = off; i <= size - n; i++)
        {
            uint j = 0;
            while (j < n && hay[i + j] == p[j])
                j++;
            if (j == n)
                return i;
        }
        return uint.MaxValue;
    }

    internal static std.BasicString* InsertChars(std.BasicString* s, uint off, sbyte* p, uint n)
    {
        // Inserting is a replace that removes nothing; off beyond the size throws.
        return (std.BasicString*)StrReplace(s, 1, 4, off, 0, p, n);
    }

    // erase(off, n) once the caller has checked off.
    internal static std.BasicString* EraseChars(std.BasicString* s, uint off, uint n)
    {
        // n is clamped to what lies after off, so erasing past the end stops there.
        return (std.BasicString*)StrReplace(s, 1, 4, off, n, null, 0);
    }

    internal static void SetStringSize(std.BasicString* s, uint newSize)
    {
        // Changes only size and terminator: newSize must not exceed the capacity and the
        // characters before it must already be set.
        StrSetSize(s, 1, 4, newSize);
    }

    internal static void SwapString(std.BasicString* left, std.BasicString* right)
    {
        // 24 bytes is the whole 32-bit object (16 + 4 + 4); swapping every byte moves inline
        // characters and heap pointers alike, with no allocation.
        SwapBytes(left, right, 24);
    }

    internal static void SwapString64(std.gy* left, std.gy* right)
    {
        // 32 bytes is the whole 64-bit object (16 + 8 + 8).
        SwapBytes(left, right, 32);
    }

    private static void SwapBytes(void* a, void* b, int n)
    {
        for (int i = 0; i < n; i++)
        {
            byte t = ((byte*)a)[i];
            ((byte*)a)[i] = ((byte*)b)[i];
            ((byte*)b)[i] = t;
        }
    }

    internal static std.gy* AssignString64(std.gy* s, std.gy* right)
    {
        // Self-assignment is skipped, leaving s unchanged.
        if (s != right)
            StrReplace(s, 1, 8, 0, StrSize(s, 8), StrData(right, 1, 8), StrSize(right, 8));
        return s;
    }

    internal static void EraseFrom64(std.gy* s, ulong off)
    {
        // ulong.MaxValue is clamped to the rest of the string, so this truncates to off
        // characters; off beyond the size throws.
        StrReplace(s, 1, 8, off, ulong.MaxValue, null, 0);
    }

    internal static bool gde(std.gy* left, std.gy* right)
    {
        return StrEquals(left, 8, StrData(right, 1, 8), StrSize(right, 8));
    }

    internal static bool gde(std.gy* left, sbyte* right)
    {
        return StrEquals(left, 8, (byte*)right, CStrLength(right));
    }

    // boost::optional<std::string>(val): the initialized flag at 0, the string at 8.
    internal static void ConstructOptionalString64(boost.optional_detail.nn* o, std.gy* val)
    {
        // StrInit comes first because AssignString64 reads size and capacity from s; the flag is
        // set only once the copy has returned.
        std.gy* s = (std.gy*)((byte*)o + 8);
        StrInit(s, 1, 8);
        AssignString64(s, val);
        *(byte*)o = 1;
    }

    internal static std.BasicString* AssignFromCString(std.BasicString* s, uint off, uint nx, sbyte* p, uint count)
    {
        // Replaces nx characters at off with count characters from p.
        return (std.BasicString*)StrReplace(s, 1, 4, off, nx, p, count);
    }

    internal static std.StringBuffer* AssignWideStringAt(std.StringBuffer* s, uint off, char* p, uint count)
    {
        // Removes nothing, so count wide characters from p are inserted at off.
        return (std.StringBuffer*)StrReplace(s, 2, 4, off, 0, p, count);
    }

    internal static std.StringBuffer* AssignWideString(std.StringBuffer* s, char* p, uint count)
    {
        // Replaces the entire wide content with p's count characters.
        return (std.StringBuffer*)StrReplace(s, 2, 4, 0, StrSize(s, 4), p, count);
    }
}
