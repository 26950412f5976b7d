using System;
using System.IO;

// iostreams as the 32-bit build lays them out. basic_streambuf (56 bytes): vptr, _Gfirst, _Pfirst, _IGfirst,
// _IPfirst, _Gnext, _Pnext, _IGnext, _IPnext, _Gcount, _Pcount, _IGcount, _IPcount, _Plocale; filebuf adds
// _Pcvt 56, _Mychar 60, _Wrotesome 61, _State 64, _Closef 72, _Myfile 76, _Set_eback 80, _Set_egptr 84;
// stringbuf adds _Seekhigh 56, _Mystate 60. Virtual slots: 3 overflow, 6 underflow, 7 uflow, 9 xsputn, 13 sync.
// basic_ios: ios_base (vptr, _Stdstr, _Mystate 8, _Except 12, _Fmtfl 16, _Prec, _Wide, _Arr 40, _Calls 44,
// _Ploc 48), then _Mystrbuf 56, _Tiestr 60, _Fillch 64. An ostream reaches it through its vbtable at word 0.
internal unsafe partial class Module1
{
    private static uint* SbField(void* sb, int off)
    {
        return (uint*)*(uint*)((byte*)sb + off);
    }

    internal static sbyte* Eback(StreamState* sb)
    {
        return (sbyte*)*SbField(sb, 12);
    }

    internal static sbyte* Gptr(StreamState* sb)
    {
        return (sbyte*)*SbField(sb, 28);
    }

    internal static sbyte* Egptr(StreamState* sb)
    {
        return Gptr(sb) + *(int*)SbField(sb, 44);
    }

    internal static sbyte* Pptr(StreamState* sb)
    {
        return (sbyte*)*SbField(sb, 32);
    }

    internal static void Setg(StreamState* sb, sbyte* first, sbyte* next, sbyte* last)
    {
        *SbField(sb, 12) = (uint)first;
        *SbField(sb, 28) = (uint)next;
        *(int*)SbField(sb, 44) = (int)(last - next);
    }

    internal static void Gbump(StreamState* sb, int n)
    {
        *(int*)SbField(sb, 44) -= n;
        *SbField(sb, 28) += (uint)n;
    }

    internal static void Pbump(StreamState* sb, int n)
    {
        *(int*)SbField(sb, 48) -= n;
        *SbField(sb, 32) += (uint)n;
    }

    internal static void Gndec(StreamState* sb)
    {
        *(int*)SbField(sb, 44) += 1;
        *SbField(sb, 28) -= 1;
    }

    internal static long Pnavail(StreamState* sb)
    {
        return *SbField(sb, 32) != 0 ? *(int*)SbField(sb, 48) : 0;
    }

    // _Init: the indirect pointers aim at the buffer's own fields, both areas empty.
    internal static void InitStreambuf(StreamState* sb)
    {
        uint* w = (uint*)sb;
        w[1] = w[2] = w[5] = w[6] = w[9] = w[10] = 0;
        w[3] = (uint)&w[1];
        w[4] = (uint)&w[2];
        w[7] = (uint)&w[5];
        w[8] = (uint)&w[6];
        w[11] = (uint)&w[9];
        w[12] = (uint)&w[10];
    }

    private static int Overflow(void* sb, int meta)
    {
        return Virtual<Func<IntPtr, int, int>>(sb, 3)((IntPtr)sb, meta);
    }

    private static int Sputc(void* sb, sbyte c)
    {
        if (Pnavail((StreamState*)sb) > 0)
        {
            *Pptr((StreamState*)sb) = c;
            Pbump((StreamState*)sb, 1);
            return (byte)c;
        }
        return Overflow(sb, (byte)c);
    }

    // basic_streambuf::xsputn: fill the put area, overflow one character at a time when it is full.
    internal static long Xsputn(StreamState* sb, sbyte* p, long count)
    {
        long start = count;
        while (count > 0)
        {
            long room = Pnavail(sb);
            if (room > 0)
            {
                if (count < room)
                    room = count;
                memcpy(Pptr(sb), p, (uint)room);
                p += room;
                count -= room;
                Pbump(sb, (int)room);
            }
            else if (Overflow(sb, (byte)*p) == -1)
            {
                break;
            }
            else
            {
                p++;
                count--;
            }
        }
        return start - count;
    }

    private static byte* IosOf(std.ostream* os)
    {
        return (byte*)os + ((int*)*(uint*)os)[1];
    }

    private static void SetState(byte* ios, int state)
    {
        int now = *(int*)(ios + 8) | state;
        if (*(uint*)(ios + 56) == 0)
            now |= 4;
        *(int*)(ios + 8) = now;
        if ((now & *(int*)(ios + 12)) != 0)
            throw new IOException("ios_base::failure: stream state " + now);
    }

    // sentry: a good stream first flushes the stream tied to it.
    private static bool Sentry(byte* ios)
    {
        if (*(int*)(ios + 8) != 0)
            return false;
        if (*(uint*)(ios + 60) != 0)
            FlushOstream((std.ostream*)*(uint*)(ios + 60));
        return *(int*)(ios + 8) == 0;
    }

    // ~sentry: unitbuf flushes after each insertion.
    private static void SentryEnd(std.ostream* os, byte* ios)
    {
        if ((*(int*)(ios + 16) & 2) != 0)
            FlushOstream(os);
    }

    internal static void FlushOstream(std.ostream* os)
    {
        byte* ios = IosOf(os);
        void* sb = (void*)*(uint*)(ios + 56);
        if (sb != null && Sentry(ios) && Virtual<Func<IntPtr, int>>(sb, 13)((IntPtr)sb) == -1)
            SetState(ios, 4);
    }

    // operator<<(ostream&, string): padded to width with the fill character, left or right by adjustfield.
    internal static std.ostream* OstreamInsertString(std.ostream* os, sbyte* p, uint n)
    {
        byte* ios = IosOf(os);
        void* sb = (void*)*(uint*)(ios + 56);
        long width = *(long*)(ios + 32), pad = width <= 0 || width <= n ? 0 : width - n;
        int state = 0;
        if (!Sentry(ios))
        {
            state = 4;
        }
        else
        {
            bool left = (*(int*)(ios + 16) & 0x1C0) == 0x40;
            for (; !left && pad > 0; pad--)
            {
                if (Sputc(sb, *(sbyte*)(ios + 64)) == -1)
                {
                    state = 4;
                    break;
                }
            }
            if (state == 0 && Virtual<Func<IntPtr, IntPtr, long, long>>(sb, 9)((IntPtr)sb, (IntPtr)p, n) != n)
                state = 4;
            for (; state == 0 && pad > 0; pad--)
            {
                if (Sputc(sb, *(sbyte*)(ios + 64)) == -1)
                    state = 4;
            }
            *(long*)(ios + 32) = 0;
        }
        SetState(ios, state);
        SentryEnd(os, ios);
        return os;
    }

    // sgetc, or sbumpc when bump, on a streambuf of either build: _IGnext at 7 words, _IGcount at 9 words + 8.
    internal static int SbGet(void* sb, int ps, bool bump)
    {
        void* next = (void*)Rd(sb, 7 * ps, ps);
        int* count = (int*)Rd(sb, 9 * ps + 8, ps);
        byte* g = (byte*)Rd(next, 0, ps);
        if (g == null || *count <= 0)
            return Virtual<Func<IntPtr, int>>(sb, bump ? 7 : 6, ps)((IntPtr)sb);
        if (bump)
        {
            --*count;
            Wr(next, 0, ps, (ulong)(g + 1));
        }
        return *g;
    }

    // operator<<(ostream&, streambuf*): copies characters until the source ends or the stream refuses one.
    internal static void OstreamInsertStreambuf(std.ostream* os, ManagedStream* source)
    {
        byte* ios = IosOf(os);
        bool copied = false;
        if (source != null && Sentry(ios))
        {
            void* sb = (void*)*(uint*)(ios + 56);
            for (int meta = SbGet(source, 4, false); meta != -1 && Sputc(sb, (sbyte)meta) != -1;
                meta = SbGet(source, 4, true) == -1 ? -1 : SbGet(source, 4, false))
                copied = true;
        }
        *(long*)(ios + 32) = 0;
        SetState(ios, source == null ? 4 : copied ? 0 : 2);
        SentryEnd(os, ios);
    }

    internal static void SetFormatFlags(std.ios_base* ios, int flags, int mask)
    {
        int* fmtfl = (int*)((byte*)ios + 16);
        *fmtfl = (*fmtfl & ~mask) | (flags & mask);
    }

    // basic_filebuf::_Init: no C-stream buffer is shared, so characters go through the virtual calls.
    internal static void InitFilebuf(ManagedStream* fb, int file, ManagedStream._Initfl which)
    {
        byte* b = (byte*)fb;
        b[72] = (byte)(which == ManagedStream._Initfl._Openfl ? 1 : 0);
        b[61] = 0;
        InitStreambuf((StreamState*)fb);
        *(int*)(b + 76) = file;
        *(ulong*)(b + 64) = 0;
        *(uint*)(b + 56) = 0;
    }

    // _Endwrite: flush, then write the converter's unshift sequence (codecvt slot 6: do_unshift).
    internal static bool EndWrite(ManagedStream* fb)
    {
        byte* b = (byte*)fb;
        void* cvt = (void*)*(uint*)(b + 56);
        if (cvt == null || b[61] == 0)
            return true;
        if (Overflow(fb, -1) == -1)
            return false;
        byte* str = stackalloc byte[8];
        byte* dest = str;
        int result = Virtual<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int>>(cvt, 6)((IntPtr)cvt, (IntPtr)(b + 64), (IntPtr)str, (IntPtr)(str + 8), (IntPtr)(&dest));
        if (result == 3)
        {
            b[61] = 0;
            return true;
        }
        if (result > 1)
            return false;
        if (result == 0)
            b[61] = 0;
        uint count = (uint)(dest - str);
        return (count == 0 || fwrite(str, 1u, count, *(int*)(b + 76)) == count) && b[61] == 0;
    }

    // Locales: a locale is a pointer to its _Locimp (a facet: vptr, refs; then _Facetvec, _Facetcount at 2 and 3
    // pointer words). A facet missing from the locale falls back to the classic one, made once (as _Psave).
    private static uint ctypeId, codecvtId, localeIds;
    private static readonly void*[] classicFacets = new void*[4];

    private static void* UseFacet(void* loc, ref uint id, int kind, int ps)
    {
        lock (classicFacets)
        {
            if (id == 0)
                id = ++localeIds;
            void* imp = (void*)Rd(loc, 0, ps);
            if (imp != null && id < Rd(imp, 3 * ps, ps) && Rd((void*)Rd(imp, 2 * ps, ps), (long)id * ps, ps) != 0)
                return (void*)Rd((void*)Rd(imp, 2 * ps, ps), (long)id * ps, ps);
            int at = kind * 2 + (ps == 4 ? 0 : 1);
            if (classicFacets[at] == null)
                classicFacets[at] = ClassicFacet(kind, ps);
            return classicFacets[at];
        }
    }

    // The classic "C" facets: ctype<char> (slot 2: do_tolower of one character) and codecvt<char, char, mbstate_t>
    // (slot 1: do_always_noconv, slot 6: do_unshift), each with a deleting destructor in slot 0.
    private static void* ClassicFacet(int kind, int ps)
    {
        byte* facet = (byte*)@new((ulong)(2 * ps));
        byte* vtable = (byte*)@new((ulong)(7 * ps));
        memset(vtable, 0, (uint)(7 * ps));
        Wr(facet, 0, ps, (ulong)vtable);
        Wr(facet, ps, ps, 1);
        Wr(vtable, 0, ps, ToNativeCode(new Action<IntPtr, uint>((self, flags) =>
        {
            if ((flags & 1u) != 0u)
                LowFree((void*)self);
        })));
        if (kind == 0)
        {
            Wr(vtable, 2 * ps, ps, ToNativeCode(new Func<IntPtr, sbyte, sbyte>((self, c) => c >= 'A' && c <= 'Z' ? (sbyte)(c + 32) : c)));
        }
        else
        {
            Wr(vtable, ps, ps, ToNativeCode(new Func<IntPtr, bool>(self => true)));
            Wr(vtable, 6 * ps, ps, ToNativeCode(new Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int>((self, state, first, last, next) =>
            {
                *(IntPtr*)next = first;
                return 3;
            })));
        }
        return facet;
    }

    internal static void* UseCtypeFacet(std.locale* loc)
    {
        return UseFacet(loc, ref ctypeId, 0, 4);
    }

    internal static void* UseCtypeFacet64(std.locale* loc)
    {
        return UseFacet(loc, ref ctypeId, 0, 8);
    }

    internal static CodecvtFacet* UseCodecvtFacet(std.locale* loc)
    {
        return (CodecvtFacet*)UseFacet(loc, ref codecvtId, 1, 4);
    }

    internal static bool AlwaysNoconv(std.codecvt_base* cvt)
    {
        return Virtual<Func<IntPtr, bool>>(cvt, 1)((IntPtr)cvt);
    }

    internal static sbyte CtypeToLower(void* ctype, sbyte c)
    {
        return Virtual<Func<IntPtr, sbyte, sbyte>>(ctype, 2)((IntPtr)ctype, c);
    }

    internal static sbyte CtypeToLower64(void* ctype, sbyte c)
    {
        return Virtual<Func<IntPtr, sbyte, sbyte>>(ctype, 2, 8)((IntPtr)ctype, c);
    }

    // ~locale: drop a reference to the _Locimp, deleting it (deleting destructor, slot 0) with the last one.
    internal static void DestroyLocale(std.locale* loc)
    {
        void* imp = (void*)*(uint*)loc;
        if (imp != null && System.Threading.Interlocked.Decrement(ref *(int*)((byte*)imp + 4)) == 0)
            Virtual<Action<IntPtr, uint>>(imp, 0)((IntPtr)imp, 1u);
    }

    // ~basic_streambuf: delete _Plocale.
    private static void StreambufDestroy(byte* sb)
    {
        std.locale* loc = (std.locale*)*(uint*)(sb + 52);
        if (loc != null)
        {
            DestroyLocale(loc);
            LowFree(loc);
        }
    }

    // ~basic_filebuf: give back the get area saved while _Mychar was in use (_Reset_back), close a file it
    // opened (CloseFile), then the base.
    private static void FilebufDestroy(byte* fb)
    {
        if (*(uint*)(fb + 76) != 0 && Eback((StreamState*)fb) == (sbyte*)fb + 60)
            Setg((StreamState*)fb, (sbyte*)*(uint*)(fb + 80), (sbyte*)*(uint*)(fb + 80), (sbyte*)*(uint*)(fb + 84));
        if (fb[72] != 0)
            CloseFile((ManagedStream*)fb);
        StreambufDestroy(fb);
    }

    // ~basic_stringbuf: free the buffer it allocated (_Mystate bit 1), then the base.
    private static void StringbufDestroy(byte* sb)
    {
        if ((*(int*)(sb + 60) & 1) != 0)
        {
            sbyte* start = Eback((StreamState*)sb);
            LowFree(start != null ? start : (sbyte*)*SbField(sb, 16));
        }
        Setg((StreamState*)sb, null, null, null);
        *SbField(sb, 16) = *SbField(sb, 32) = 0;
        *(int*)SbField(sb, 48) = 0;
        *(uint*)(sb + 56) = 0;
        *(int*)(sb + 60) &= ~1;
        StreambufDestroy(sb);
    }

    // The stream destructors get the stream's basic_ios part; its rdbuf is the stream's own buffer member.
    private static byte* OwnBuffer(void* ios)
    {
        return (byte*)*(uint*)((byte*)ios + 56);
    }

    internal static void dzt(ProgramState* ios)
    {
        StringbufDestroy(OwnBuffer(ios));
    }

    internal static void fvi(std.aik* ios)
    {
        StringbufDestroy(OwnBuffer(ios));
    }

    internal static void eju(std.LicenseAccumulator* ios)
    {
        StringbufDestroy(OwnBuffer(ios));
    }

    internal static void ejf(std.ActivationList* ios)
    {
        FilebufDestroy(OwnBuffer(ios));
    }

    internal static void ekm(std.ActivatedLicensesWrapper* ios)
    {
        FilebufDestroy(OwnBuffer(ios));
    }

    // ~basic_ios (ios_base): erase_event (0) to each registered callback (_Next, _Index, _Pfn), free the
    // callback and word lists, delete the locale.
    internal static void DestroyIos(std.ReleaseHelper* ios)
    {
        byte* b = (byte*)ios;
        for (uint* call = (uint*)*(uint*)(b + 44); call != null; call = (uint*)call[0])
            NativeFunction<Action<int, IntPtr, int>>(call[2])(0, (IntPtr)b, (int)call[1]);
        for (int list = 40; list <= 44; list += 4)
        {
            for (uint* node = (uint*)*(uint*)(b + list); node != null;)
            {
                uint* next = (uint*)node[0];
                LowFree(node);
                node = next;
            }
            *(uint*)(b + list) = 0;
        }
        std.locale* loc = (std.locale*)*(uint*)(b + 48);
        if (loc != null)
        {
            DestroyLocale(loc);
            LowFree(loc);
        }
    }
}
