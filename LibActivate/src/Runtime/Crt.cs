/*
 * Lets callers written against the Windows CRT's layouts use libc's time and stdio functions. The
 * time wrappers copy between the caller's nine-int tm and a 16-int local buffer big enough for
 * libc's struct. The stdio wrappers widen a 32-bit FILE word to a pointer and translate setvbuf
 * modes. CopyFileA and GetCurrentProcessId go to managed APIs instead.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

// CRT time and stdio calls and two Win32 calls, over libc (Mono maps msvcrt to it) or managed code.
internal unsafe partial class Module1
{
    [DllImport("msvcrt", EntryPoint = "localtime_r")]
    private static extern IntPtr CrtLocaltime(long* t, int* tm);

    [DllImport("msvcrt", EntryPoint = "mktime")]
    private static extern long CrtMktime(int* tm);

    [DllImport("msvcrt", EntryPoint = "fgetc")]
    private static extern int CrtFgetc(IntPtr file);

    [DllImport("msvcrt", EntryPoint = "fputc")]
    private static extern int CrtFputc(int c, IntPtr file);

    [DllImport("msvcrt", EntryPoint = "ungetc")]
    private static extern int CrtUngetc(int c, IntPtr file);

    [DllImport("msvcrt", EntryPoint = "fclose")]
    private static extern int CrtFclose(IntPtr file);

    [DllImport("msvcrt", EntryPoint = "fwrite")]
    private static extern UIntPtr CrtFwrite(void* p, UIntPtr size, UIntPtr count, IntPtr file);

    [DllImport("msvcrt", EntryPoint = "setvbuf")]
    private static extern int CrtSetvbuf(IntPtr file, sbyte* buf, int mode, UIntPtr size);

    [DllImport("msvcrt", EntryPoint = "flockfile")]
    private static extern void CrtFlockfile(IntPtr file);

    [DllImport("msvcrt", EntryPoint = "funlockfile")]
    private static extern void CrtFunlockfile(IntPtr file);

    // The CRT's tm is nine ints; libc's adds two fields, so calls go through a larger local copy.
    [ThreadStatic]
    private static int* localTm;

    internal static tm* _localtime64(long* t)
    {
        int* full = stackalloc int[16];
        // A negative time yields null, as does a failed localtime_r.
        if (*t < 0 || CrtLocaltime(t, full) == IntPtr.Zero)
            return null;
        // The result lives in one 36-byte block per thread, so each call overwrites what the
        // previous call on that thread returned.
        if (localTm == null)
            localTm = (int*)@new(36u);
        memcpy(localTm, full, 36u);
        return (tm*)localTm;
    }

    internal static long _mktime64(tm* t)
    {
        int* full = stackalloc int[16];
        memcpy(full, t, 36u);
        // mktime normalizes the fields in the local copy.
        long result = CrtMktime(full);
        // On failure the caller's tm is left as it was.
        if (result < 0)
            return -1;
        memcpy(t, full, 36u);
        return result;
    }

    internal static double _difftime64(long time1, long time0)
    {
        // Seconds as a double, e.g. 100 and 40 give 60.0.
        return time1 - time0;
    }

    // The 32-bit build's filebuf keeps its FILE* in an int, which holds the whole pointer there.
    private static IntPtr FileOf(int file)
    {
        // Going through uint zero-extends, so a word 0x80001000 held as a negative int stays
        // 0x80001000 rather than gaining high one bits.
        return (IntPtr)(long)(uint)file;
    }

    internal static int fgetc(_iobuf* file)
    {
        return CrtFgetc((IntPtr)file);
    }

    internal static int fputc(sbyte c, _iobuf* file)
    {
        return CrtFputc((byte)c, (IntPtr)file);
    }

    internal static int ungetc(byte c, _iobuf* file)
    {
        return CrtUngetc(c, (IntPtr)file);
    }

    internal static int ungetc(byte c, int file)
    {
        return CrtUngetc(c, FileOf(file));
    }

    internal static int fclose(int file)
    {
        return CrtFclose(FileOf(file));
    }

    internal static uint fwrite(void* p, uint size, uint count, int file)
    {
        return (uint)CrtFwrite(p, (UIntPtr)size, (UIntPtr)count, FileOf(file));
    }

    // The caller passes the CRT's modes (_IOFBF 0, _IOLBF 0x40, _IONBF 4); libc numbers them 0, 1, 2.
    internal static int setvbuf(int file, sbyte* buf, int mode, uint size)
    {
        // Example: mode 4 becomes 2 and 0x40 becomes 1; 0 and any other value pass through
        // unchanged.
        int libcMode = mode == 4 ? 2 : mode == 0x40 ? 1 : mode;
        return CrtSetvbuf(FileOf(file), buf, libcMode, (UIntPtr)size);
    }

    internal static void _lock_file(int file)
    {
        CrtFlockfile(FileOf(file));
    }

    internal static void _unlock_file(int file)
    {
        CrtFunlockfile(FileOf(file));
    }

    internal static int CopyFileA(sbyte* existingFileName, sbyte* newFileName, int failIfExists)
    {
        try
        {
            // A nonzero failIfExists turns off overwriting, so an existing target throws and the
            // call returns 0.
            File.Copy(new string(existingFileName), new string(newFileName), failIfExists == 0);
            return 1;
        }
        catch (Exception)
        {
            // Any exception maps to the Win32 failure result 0.
            return 0;
        }
    }

    internal static uint GetCurrentProcessId()
    {
        // The Process object is disposed once its Id has been read.
        using (Process self = Process.GetCurrentProcess())
            return (uint)self.Id;
    }
}
