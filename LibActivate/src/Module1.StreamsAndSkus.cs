/*
 * Manages raw 32-bit memory words. Three-word containers hold 88-byte license records, with begin
 * at offset 0, end at 4 and capacity end at 8. File-backed stream buffers keep a file handle at
 * offset 76, a converter pointer at 56 and a one-byte putback area at 60. Container helpers
 * cooperate: AllocateLicenses feeds ReserveCapacity, and InsertLicenseAt writes in place through
 * EmplaceBackLicense while the end word differs from the capacity word. On the stream side,
 * PutCharacter may switch the get area to the putback byte through SetupInternalBuffer, which
 * RestoreInternalBuffer undoes. The remaining helpers read string buffers, parse tagged responses
 * and compare a ProgInfo against static cached activation fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;
using std;
using boost;

internal partial class Module1
{
    /// <summary>
    /// The cursor's first 32-bit word is the address of the current license; it is read and
    /// returned as is.
    /// </summary>
    internal static unsafe FNELicense* ReadLicensePointer(BufferCursor* cursor)
    {
        FNELicense* license = (FNELicense*)*(uint*)cursor;
        return license;
    }

    /// <summary>
    /// Compares the stored addresses, not the records they point to.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualPointer(LicensePointer* left, LicensePointer* _Right)
    {
        return *(uint*)left != *(uint*)_Right;
    }

    /// <summary>
    /// Steps the stored address by one 88-byte record in place, so an address of 1000 becomes 1088;
    /// the same pointer is returned so calls can chain.
    /// </summary>
    internal static unsafe LicensePointer* AdvancePointer(LicensePointer* pointer)
    {
        *(uint*)pointer = *(uint*)pointer + 88;
        return pointer;
    }

    internal static unsafe FNELicense* DerefLicense(LicensePointer* pointer)
    {
        FNELicense* license = (FNELicense*)*(uint*)pointer;
        return license;
    }

    internal static unsafe LicensePointer* ClearPointer(LicensePointer* pointer)
    {
        *(uint*)pointer = 0;
        return pointer;
    }

    /// <summary>
    /// Element address is begin word plus _Pos * 88, so begin 4000 and _Pos 3 give 4264. _Pos is
    /// not checked against the end word, so callers must keep it below the element count.
    /// </summary>
    internal static unsafe FNELicense* GetElementAt(ActivatedLicenseSet* set, uint _Pos)
    {
        ContainerData* data = (ContainerData*)set;
        FNELicense* element = (FNELicense*)(*(uint*)data + _Pos * 88u);
        return element;
    }

    /// <summary>
    /// Empty means the begin and end words are equal; the capacity word at offset 8 plays no part.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEmptyRange(ActivatedLicenseSet* set)
    {
        ContainerData* data = (ContainerData*)set;
        return *(uint*)data == *(uint*)((byte*)data + 4);
    }

    /// <summary>
    /// Copies the end word into result; the overload below differs only in the result type.
    /// </summary>
    internal static unsafe LicensePointer* ReadEndPointer(ActivatedLicenseSet* set, LicensePointer* result)
    {
        ContainerData* data = (ContainerData*)set;
        *(uint*)result = *(uint*)((byte*)data + 4);
        return result;
    }

    internal static unsafe BufferCursor* ReadEndPointer(ActivatedLicenseSet* set, BufferCursor* result)
    {
        ContainerData* data = (ContainerData*)set;
        *(uint*)result = *(uint*)((byte*)data + 4);
        return result;
    }

    /// <summary>
    /// Copies the begin word into result; paired with ReadEndPointer to form a begin/end range.
    /// </summary>
    internal static unsafe LicensePointer* ReadBeginPointer(ActivatedLicenseSet* set, LicensePointer* result)
    {
        ContainerData* data = (ContainerData*)set;
        *(uint*)result = *(uint*)data;
        return result;
    }

    internal static unsafe BufferCursor* ReadBeginPointer(ActivatedLicenseSet* set, BufferCursor* result)
    {
        ContainerData* data = (ContainerData*)set;
        *(uint*)result = *(uint*)data;
        return result;
    }

    /// <summary>
    /// The identity check stops a set moved onto itself from zeroing its own words. ebo runs on
    /// target before its three words are overwritten, and the source is zeroed afterwards so only
    /// target keeps the buffer.
    /// </summary>
    internal static unsafe ActivatedLicenseSet* MoveAssignRange(ActivatedLicenseSet* target, ActivatedLicenseSet* _Right)
    {
        if (target != _Right)
        {
            ebo(target);
            *(int*)target = *(int*)_Right;
            *(int*)((byte*)target + 4) = *(int*)((byte*)_Right + 4);
            *(int*)((byte*)target + 8) = *(int*)((byte*)_Right + 8);
            *(int*)_Right = 0;
            *(int*)((byte*)_Right + 4) = 0;
            *(int*)((byte*)_Right + 8) = 0;
        }

        return target;
    }

    /// <summary>
    /// When the locale's converter reports no conversion, offset 56 is cleared so WriteBuffered
    /// takes its direct path. Otherwise the facet is stored and InitStreambuf resets the buffer
    /// pointers.
    /// </summary>
    internal static unsafe void ImbueLocale(ManagedStream* stream, std.locale* _Loc)
    {
        CodecvtFacet* codecvt = UseCodecvtFacet(_Loc);

        if (AlwaysNoconv((std.codecvt_base*)codecvt))
        {
            *(uint*)((byte*)stream + 56) = 0;
        }
        else
        {
            *(uint*)((byte*)stream + 56) = (uint)codecvt;
            InitStreambuf((StreamState*)stream);
        }
    }

    /// <summary>
    /// Mode 4 is chosen only for a null buffer with a zero count; anything else passes mode 0 to
    /// setvbuf.
    /// </summary>
    internal static unsafe StreamState* SetStreamBuffer(ManagedStream* stream, sbyte* _Buffer, long _Count)
    {
        StreamState* result;
        int mode;

        if (_Buffer == null && _Count == 0L)
        {
            mode = 4;
        }
        else
        {
            mode = 0;
        }

        uint size = (uint)_Count;
        int file = *(int*)((byte*)stream + 76);

        // Null is returned when no file is open or setvbuf reports failure. On success InitFilebuf
        // re-initialises the buffer with the open flag.
        if (file == 0 || setvbuf(file, _Buffer, mode, size) != 0)
        {
            result = null;
        }
        else
        {
            InitFilebuf(stream, file, ManagedStream._Initfl._Openfl);
            result = (StreamState*)stream;
        }

        return result;
    }

    /// <summary>
    /// Returns how many bytes were accepted. With a converter set, the write goes entirely through
    /// Xsputn.
    /// </summary>
    internal static unsafe long WriteBuffered(ManagedStream* stream, sbyte* _Ptr, long _Count)
    {
        StreamState* state = (StreamState*)stream;
        long written;

        if (*(int*)((byte*)stream + 56) != 0)
        {
            written = Xsputn(state, _Ptr, _Count);
        }
        else
        {
            long requested = _Count;
            long available = Pnavail(state);

            // Fills the free put area first. For 100 requested bytes with 30 free, 30 are copied
            // and the put pointer is bumped by 30.
            if (0L < _Count && 0L < available)
            {
                if (_Count < available)
                {
                    available = _Count;
                }

                sbyte* destination = Pptr(state);
                memcpy((void*)destination, (void*)_Ptr, (uint)available);
                _Ptr = _Ptr + (int)available;
                _Count = _Count - available;
                Pbump(state, (int)available);
            }

            int file = *(int*)((byte*)stream + 76);

            // The rest goes straight to the file. If fwrite takes 50 of the remaining 70, _Count
            // ends at 20 and 80 is reported.
            if (0L < _Count && file != 0)
            {
                _Count = _Count - fwrite((void*)_Ptr, 1u, (uint)_Count, file);
            }

            written = requested - _Count;
        }

        return written;
    }

    /// <summary>
    /// Puts a character back. _Meta of -1 stands for the end marker; in that case 0 is returned on
    /// success.
    /// </summary>
    internal static unsafe int PutCharacter(ManagedStream* stream, int _Meta)
    {
        StreamState* state = (StreamState*)stream;
        sbyte* localBuffer = (sbyte*)stream + 60;

        // When the get area has a byte before the current position, stepping back is enough if
        // _Meta is -1 or equals that byte.
        if (Gptr(state) != null && Eback(state) < Gptr(state))
        {
            if (_Meta == -1 || (byte)*(Gptr(state) - 1) == _Meta)
            {
                Gndec(state);
                return _Meta != -1 ? _Meta : 0;
            }
        }

        int file = *(int*)((byte*)stream + 76);

        if (file == 0 || _Meta == -1)
        {
            return -1;
        }

        // Without a converter, the C runtime's ungetc is tried before the local buffer.
        if (*(int*)((byte*)stream + 56) == 0 && ungetc((byte)(sbyte)_Meta, file) != -1)
        {
            return _Meta;
        }

        // The one-byte area at offset 60 holds a single putback. If the get pointer is already on
        // it, a second putback fails with -1.
        if (Gptr(state) != localBuffer)
        {
            *localBuffer = (sbyte)_Meta;
            SetupInternalBuffer(stream);
            return _Meta;
        }

        return -1;
    }

    /// <summary>
    /// The runtime lock calls run only when a file handle is present; LockStream and UnlockStream
    /// must be paired by the caller.
    /// </summary>
    internal static unsafe void UnlockStream(ManagedStream* stream)
    {
        if (*(int*)((byte*)stream + 76) != 0)
        {
            _unlock_file(*(int*)((byte*)stream + 76));
        }
    }

    internal static unsafe void LockStream(ManagedStream* stream)
    {
        if (*(int*)((byte*)stream + 76) != 0)
        {
            _lock_file(*(int*)((byte*)stream + 76));
        }
    }

    /// <summary>
    /// The stream sits at offset 16 inside the wrapper, so its handle is at 16 + 76 = 92; this
    /// matches GetStreamBase followed by IsFileOpen.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsStreamOpen(ActivatedLicensesWrapper* wrapper)
    {
        return *(int*)((byte*)wrapper + 16 + 76) != 0;
    }

    internal static unsafe ManagedStream* GetStreamBase(ActivatedLicensesWrapper* wrapper)
    {
        ManagedStream* stream = (ManagedStream*)((byte*)wrapper + 16);
        return stream;
    }

    /// <summary>
    /// The container argument is ignored; only the license address is stored.
    /// </summary>
    internal static unsafe BufferCursor* InitLicenseHandle(BufferCursor* cursor, FNELicense* license, std._Container_base0* container)
    {
        *(uint*)cursor = (uint)license;
        return cursor;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualsPointer(LicensePointer* left, LicensePointer* _Right)
    {
        return *(uint*)left == *(uint*)_Right;
    }

    internal static unsafe LicensePointer* InitPointer(LicensePointer* pointer, FNELicense* _Parg, std._Container_base0* _Pvector)
    {
        *(uint*)pointer = (uint)_Parg;
        return pointer;
    }

    /// <summary>
    /// Same move as MoveAssignRange but without the identity check or ebo. Target's words are
    /// overwritten, so it must hold no buffer of its own.
    /// </summary>
    internal static unsafe void MoveFromTriple(ContainerData* target, ContainerData* _Right)
    {
        *(int*)target = *(int*)_Right;
        *(int*)((byte*)target + 4) = *(int*)((byte*)_Right + 4);
        *(int*)((byte*)target + 8) = *(int*)((byte*)_Right + 8);
        *(int*)_Right = 0;
        *(int*)((byte*)_Right + 4) = 0;
        *(int*)((byte*)_Right + 8) = 0;
    }

    internal static unsafe ContainerView* CastToBase(ActivatedLicenseSet* set)
    {
        return (ContainerView*)set;
    }

    internal static unsafe void NoOpConstruct(ActivatedLicenseSet* set, FNELicense* first, FNELicense* last)
    {
    }

    internal static unsafe ContainerView* ReturnSelf(ContainerView* view, ContainerView* _Al)
    {
        return view;
    }

    /// <summary>
    /// Saves the current get area's start and end at offsets 80 and 84, unless the get area is
    /// already the local byte. Saving in that case would replace the real area with the local one
    /// and lose it.
    /// </summary>
    internal static unsafe void SetupInternalBuffer(ManagedStream* stream)
    {
        StreamState* state = (StreamState*)stream;
        sbyte* localBuffer = (sbyte*)stream + 60;

        if (Eback(state) != localBuffer)
        {
            *(uint*)((byte*)stream + 80) = (uint)Eback(state);
            *(uint*)((byte*)stream + 84) = (uint)Egptr(state);
        }

        // The get area becomes the single byte at offset 60, with current position at its start.
        Setg(state, localBuffer, localBuffer, localBuffer + 1);
    }

    /// <summary>
    /// Runs only while the local byte is in use. The saved start becomes both beginning and current
    /// position, and the saved end becomes the end.
    /// </summary>
    internal static unsafe void RestoreInternalBuffer(ManagedStream* stream)
    {
        StreamState* state = (StreamState*)stream;

        if (Eback(state) == (sbyte*)stream + 60)
        {
            sbyte* savedStart = (sbyte*)*(uint*)((byte*)stream + 80);
            Setg(state, savedStart, savedStart, (sbyte*)*(uint*)((byte*)stream + 84));
        }
    }

    /// <summary>
    /// Same decision as ImbueLocale, but takes the facet directly instead of looking it up in a
    /// locale.
    /// </summary>
    internal static unsafe void SetCodecvt(ManagedStream* stream, CodecvtFacet* _Newcvt)
    {
        if (AlwaysNoconv((std.codecvt_base*)_Newcvt))
        {
            *(uint*)((byte*)stream + 56) = 0;
        }
        else
        {
            *(uint*)((byte*)stream + 56) = (uint)_Newcvt;
            InitStreambuf((StreamState*)stream);
        }
    }

    /// <summary>
    /// Returns the stream on success. It returns null when no file is open, when EndWrite fails, or
    /// when fclose fails; fclose is still attempted after an EndWrite failure.
    /// </summary>
    internal static unsafe ManagedStream* CloseFile(ManagedStream* stream)
    {
        ManagedStream* result;
        int file = *(int*)((byte*)stream + 76);

        if (file != 0)
        {
            result = stream;

            if (!EndWrite(stream))
            {
                result = null;
            }

            if (fclose(file) != 0)
            {
                result = null;
            }
        }
        else
        {
            result = null;
        }

        // Runs on every path, so the buffer is reset to the closed state even when closing failed.
        InitFilebuf(stream, 0, ManagedStream._Initfl._Closefl);
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFileOpen(ManagedStream* stream)
    {
        return *(int*)((byte*)stream + 76) != 0;
    }

    /// <summary>
    /// The capacity word sits at offset 20. At 16 or more the characters are on the heap, pointed
    /// to by the first word; below that they sit inline. A capacity of 15 reads inline and 31 reads
    /// the heap pointer.
    /// </summary>
    internal static unsafe sbyte* GetCStringData(BasicString* str)
    {
        sbyte* data = (sbyte*)str;

        if (16u <= *(uint*)((byte*)str + 20))
        {
            data = *(sbyte**)str;
        }

        return data;
    }

    /// <summary>
    /// Uses the same capacity test as GetCStringData and returns the same first-character address.
    /// </summary>
    internal static unsafe sbyte* GetCStringEnd(BasicString* str)
    {
        sbyte* data = (sbyte*)str;

        if (16u <= *(uint*)((byte*)str + 20))
        {
            data = *(sbyte**)str;
        }

        return data;
    }

    /// <summary>
    /// The new buffer must hold at least _Old_size + 2 bytes: the old characters, _Ch and a
    /// terminating zero.
    /// </summary>
    internal static unsafe void AppendCharTerminated(std.bz.__l2.fa* owner, sbyte* _New_ptr, sbyte* _Old_ptr, uint _Old_size, sbyte _Ch)
    {
        memcpy((void*)_New_ptr, (void*)_Old_ptr, _Old_size);
        *(_New_ptr + _Old_size) = _Ch;
        *(_New_ptr + _Old_size + 1) = 0;
    }

    /// <summary>
    /// The size word is at offset 16. An offset equal to the size passes the check, and only larger
    /// offsets throw before EraseChars runs.
    /// </summary>
    internal static unsafe BasicString* SubstrChecked(BasicString* str, uint _Off, uint _Count)
    {
        if (*(uint*)((byte*)str + 16) < _Off)
        {
            ThrowInvalidNarrowStringPosition();
        }

        BasicString* result = EraseChars(str, _Off, _Count);
        return result;
    }

    internal static unsafe void NoOpAssign(LicensePointer* pointer, LicensePointer* _Right)
    {
    }

    internal static unsafe ContainerView* CastToYo(ContainerRef* reference)
    {
        return (ContainerView*)reference;
    }

    internal static unsafe std.ostream* FlushOutput(std.ostream* _Ostr)
    {
        FlushOstream(_Ostr);
        return _Ostr;
    }

    /// <summary>
    /// The ostream part of the accumulator starts at offset 16; the stream buffer's content is
    /// inserted there.
    /// </summary>
    internal static unsafe LicenseAccumulator* InsertStreamValue(LicenseAccumulator* _Os, ManagedStream** _Val)
    {
        OstreamInsertStreambuf((std.ostream*)((byte*)_Os + 16), *_Val);
        return _Os;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualString(BasicString* _Left, sbyte* _Right)
    {
        return !EqualsCString(_Left, _Right);
    }

    internal static unsafe ManagedStream* PassThroughStream(ManagedStream* _Val)
    {
        return _Val;
    }

    internal static unsafe ContainerData* PassThroughTriple(ContainerData* _Val)
    {
        return _Val;
    }

    internal static unsafe ContainerData* PassThroughTripleAlt(ContainerData* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Copies each record with gpy and returns one past the last destination written. Three records
    /// from destination 2000 return 2264, and an empty range returns _Dest unchanged.
    /// </summary>
    internal static unsafe FNELicense* CopyLicenses(FNELicense* _First, FNELicense* _Last, FNELicense* _Dest)
    {
        while (_First != _Last)
        {
            gpy(_Dest, _First);
            _Dest = (FNELicense*)((byte*)_Dest + 88);
            _First = (FNELicense*)((byte*)_First + 88);
        }

        return _Dest;
    }

    internal static unsafe ActivatedLicenseSet* PassThroughRange(ActivatedLicenseSet* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Returns true whatever the arguments.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AlwaysTrue(ContainerView* left, ContainerView* right)
    {
        return true;
    }

    internal static unsafe void NoOpCompare(ContainerView* _Left, ContainerView* _Right)
    {
    }

    /// <summary>
    /// Zeroes all three words, giving an empty container; the tag and _Val1 are not read.
    /// </summary>
    internal static unsafe ContainerRef* InitEmptyPair(ContainerRef* reference, std._One_then_variadic_args_t tag, ContainerView* _Val1)
    {
        *(int*)reference = 0;
        *(int*)((byte*)reference + 4) = 0;
        *(int*)((byte*)reference + 8) = 0;
        return reference;
    }

    internal static unsafe ManagedStream* PassThroughStreamAlt(ManagedStream* _Val)
    {
        return _Val;
    }

    internal static unsafe CodecvtFacet* PassThroughCodecvt(CodecvtFacet* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// ebo runs only on a non-null stored pointer.
    /// </summary>
    internal static unsafe void DestroyHandle(FacetHandle* handle)
    {
        void* target = *(void**)handle;

        if (target != null)
        {
            ebo(target);
        }
    }

    /// <summary>
    /// Returns the held pointer and nulls the holder, so the caller alone keeps the facet.
    /// </summary>
    internal static unsafe std._Facet_base* ReleaseFacet(FacetHolder* holder)
    {
        std._Facet_base* previous = *(std._Facet_base**)holder;
        *(void**)holder = null;
        return previous;
    }

    internal static unsafe NodeBase* CastToNode(NodeHolder* holder)
    {
        return (NodeBase*)holder;
    }

    /// <summary>
    /// Begin and end both become the new buffer, so the size is zero and capacity end is buffer + n
    /// * 88 (10 records at 5000 give 5880). Old words are overwritten without copying, so the set
    /// must be empty beforehand.
    /// </summary>
    internal static unsafe void ReserveCapacity(ActivatedLicenseSet* set, uint _Newcapacity)
    {
        ContainerData* data = (ContainerData*)set;
        FNELicense* buffer = AllocateLicenses((ContainerView*)set, _Newcapacity);
        *(uint*)data = (uint)buffer;
        *(uint*)((byte*)data + 4) = (uint)buffer;
        *(uint*)((byte*)data + 8) = (uint)((byte*)buffer + _Newcapacity * 88u);
    }

    /// <summary>
    /// 48806446 * 88 = 4294967248, the largest count whose byte size still fits in 32 bits.
    /// </summary>
    internal static unsafe uint MaxElementCount(ContainerView* view)
    {
        return 48806446u;
    }

    /// <summary>
    /// Counts above the limit throw. Sizes of 4096 bytes or more use AllocateAligned, so 47 records
    /// (4136 bytes) take that path while 46 (4048) use new; a zero count yields null.
    /// </summary>
    internal static unsafe FNELicense* AllocateLicenses(ContainerView* view, uint _Count)
    {
        if (_Count > 48806446u)
        {
            ThrowBadArrayNewLength();
        }

        uint size = _Count * 88u;
        void* memory;

        if (size >= 4096u)
        {
            memory = AllocateAligned(size);
        }
        else if (size != 0u)
        {
            memory = @new(size);
        }
        else
        {
            memory = null;
        }

        return (FNELicense*)memory;
    }

    /// <summary>
    /// Overwrites the held pointer without releasing the previous one.
    /// </summary>
    internal static unsafe FacetHolder* AssignFacet(FacetHolder* holder, std._Facet_base* _Ptr)
    {
        *(std._Facet_base**)holder = _Ptr;
        return holder;
    }

    internal static unsafe LicenseAccumulator* PassThroughOutStream(LicenseAccumulator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe FNELicense* PassThroughLicense(FNELicense* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ContainerView* PassThroughYo(ContainerView* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ContainerView* PassThroughYoAlt(ContainerView* _Arg)
    {
        return _Arg;
    }

    internal static unsafe FNELicense** PassThroughLicenseIter(FNELicense** _Arg)
    {
        return _Arg;
    }

    internal static unsafe FNELicense* DerefLicenseIter(FNELicense** _It)
    {
        return *_It;
    }

    /// <summary>
    /// Stores the new value and hands back the old one.
    /// </summary>
    internal static unsafe std._Facet_base* SwapFacet(std._Facet_base** _Val, void** _New_val)
    {
        std._Facet_base* previous = *_Val;
        *(void**)_Val = *_New_val;
        return previous;
    }

    /// <summary>
    /// Applies the same count limit as AllocateLicenses and returns the byte size.
    /// </summary>
    internal static uint ComputeByteSize2(uint _Count)
    {
        if (_Count > 48806446u)
        {
            ThrowBadArrayNewLength();
        }

        return _Count * 88u;
    }

    /// <summary>
    /// Copies the word at offset 4 into offset 0 before returning it, so both words are equal
    /// afterwards.
    /// </summary>
    internal static unsafe FNELicense* ReadFirstLicense(EntryVector* entries)
    {
        *(uint*)entries = *(uint*)((byte*)entries + 4);
        FNELicense* first = (FNELicense*)*(uint*)((byte*)entries + 4);
        return first;
    }

    /// <summary>
    /// The first two words start at _Dest, giving an empty range; the third word stores the _Al_
    /// address.
    /// </summary>
    internal static unsafe EntryVector* InitLicenseRange(EntryVector* entries, FNELicense* _Dest, ContainerView* _Al_)
    {
        *(uint*)entries = (uint)_Dest;
        *(uint*)((byte*)entries + 4) = (uint)_Dest;
        *(uint*)((byte*)entries + 8) = (uint)_Al_;
        return entries;
    }

    internal static unsafe NodeHolder* InitFromFacet(NodeHolder* holder, std._Zero_then_variadic_args_t tag, std._Facet_base** facet)
    {
        *(std._Facet_base**)holder = *facet;
        return holder;
    }

    /// <summary>
    /// Places a record with ehl at the address in word 4, then advances that word by 88. Capacity
    /// is not checked, so the caller must ensure room.
    /// </summary>
    internal static unsafe void PushBackLicense2(EntryVector* entries, FNELicense* license)
    {
        uint* last = (uint*)((byte*)entries + 4);
        ehl((FNELicense*)*last, license);
        *last += 88;
    }

    internal static unsafe std._Facet_base** PassThroughFacetIter(std._Facet_base** _Arg)
    {
        return _Arg;
    }

    internal static unsafe FNELicense* PassThroughLicenseAlt(FNELicense* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Performs the same ehl call that EmplaceBackLicense uses to place a record.
    /// </summary>
    internal static unsafe void DestroyLicenseAt(ContainerView* view, FNELicense* _Ptr, FNELicense* value)
    {
        ehl(_Ptr, value);
    }

    internal static unsafe void* ToVoidPointer(FNELicense* _It)
    {
        return (void*)_It;
    }

    /// <summary>
    /// Allocates nothing and ignores size; it returns _Where.
    /// </summary>
    internal static unsafe void* PlacementNew(uint size, void* _Where, az.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// The helper argument is unused; the path becomes a managed string and is passed to
    /// ShowWebPage with false.
    /// </summary>
    internal static unsafe void ShowHelp(FNEActivationHelperWin* helper, BasicString* helpFilePath)
    {
        ShowWebPage(GetString(helpFilePath), false);
    }

    internal static unsafe void* PlacementNew(uint size, void* _Where, aa.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Both words are zeroed, then the second receives the current process id; the first stays
    /// zero.
    /// </summary>
    internal static unsafe aa.EnumWindowsCallbackData* InitEnumCallbackData(aa.EnumWindowsCallbackData* data)
    {
        *(int*)data = 0;
        *(int*)((byte*)data + 4) = 0;
        *(int*)((byte*)data + 4) = (int)GetCurrentProcessId();
        return data;
    }

    /// <summary>
    /// A capacity above 15 at offset 20 means heap storage. The characters are read up to a
    /// terminating zero.
    /// </summary>
    internal static unsafe string GetString(BasicString* str)
    {
        sbyte* s = (sbyte*)str;

        if (15 < (uint)*((uint*)str + 5))
        {
            s = *(sbyte**)str;
        }

        return new string(s);
    }

    /// <summary>
    /// The wide form: 16 inline bytes hold at most 7 characters plus a terminator, so a capacity
    /// above 7 means heap storage.
    /// </summary>
    internal static unsafe string wGetString(StringBuffer* str)
    {
        char* s = (char*)str;

        if (7 < (uint)*((uint*)str + 5))
        {
            s = *(char**)str;
        }

        return new string(s);
    }

    internal static DialogResult ShowMessage(string s1, string s2, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
    {
        DialogResult result = System.Windows.Forms.MessageBox.Show(s1, s2, buttons, icon, defaultButton);
        return result;
    }

    /// <summary>
    /// Uses the first opening and first closing tag. For keyword "Code" and value "&lt;Code&gt;
    /// AB12 &lt;/Code&gt;", start is 6, end is 12 and "AB12" is stored, replacing any earlier
    /// entry.
    /// </summary>
    internal static void ExtractResponseField(Dictionary<string, string> response, string keyword, string value)
    {
        int start, end;
        int startIndex = value.IndexOf("<" + keyword + ">");

        if (startIndex != -1)
        {
            end = value.IndexOf("</" + keyword + ">");

            // If either tag is missing the dictionary is left unchanged. A closing tag before the
            // opening one makes the length negative and Substring throws.
            if (end != -1)
            {
                start = startIndex + (keyword.Length + 2);
                response.Remove(keyword);
                response.Add(keyword, value.Substring(start, end - start).Trim());
            }
        }
    }

    internal static unsafe char* GetWCStringData(StringBuffer* str)
    {
        char* data = (char*)str;

        if (8u <= *(uint*)((byte*)str + 20))
        {
            data = *(char**)str;
        }

        return data;
    }

    internal static unsafe void* PlacementNew(uint size, void* _Where, ad.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Walks 8-byte entries from begin to end. The first whose second int is 5 has both ints copied
    /// to offsets 12 and 16, which IsActivationCached reads as product and level; with no match,
    /// info is unchanged.
    /// </summary>
    internal static unsafe void LoadValidProducts(ProgInfo* info)
    {
        VectorBase* products = (VectorBase*)info;
        byte* current = (byte*)*(uint*)products;
        byte* end = (byte*)*(uint*)((byte*)products + 4);

        for (; current != end; current += 8)
        {
            if (*(int*)(current + 4) == 5)
            {
                *(int*)((byte*)info + 12) = *(int*)current;
                *(int*)((byte*)info + 16) = *(int*)(current + 4);
                break;
            }
        }
    }

    internal static unsafe VectorBase* CastToProgInfoHandle(ProgInfo* info)
    {
        return (VectorBase*)info;
    }

    /// <summary>
    /// Offset 144 is set to 1 with every call, next to the expired flag at 145 and tb at 152.
    /// </summary>
    internal static unsafe void SetActivationStatus(ActivationRegEntry* entry, [MarshalAs(UnmanagedType.U1)] bool hadExpiredLicense, long tb)
    {
        *((byte*)entry + 144) = 1;
        *(bool*)((byte*)entry + 145) = hadExpiredLicense;
        *(long*)((byte*)entry + 152) = tb;
    }

    internal static unsafe void ActCodeEncrypt(byte* @in, byte* @out, int numBytes)
    {
        for (int key = 0; key < numBytes; key++)
        {
            byte* outKey = @out + key;
            *outKey = 0xFF;
            for (int input = 0; input < numBytes; input++)
            {
                if (key != input)
                {
                    *outKey ^= *(@in + input);
                }
            }
        }
    }

    internal static unsafe int GetTimebombStatusFromActCode(BasicString* actcode)
    {
        long timebomb = GetTimebombFromActCode(actcode);
        int status = GetTimebombStatus(timebomb);
        return status;
    }

    /// <summary>
    /// Once the flag is cleared, IsActivationCached returns false until the flag is set again.
    /// </summary>
    internal static void BAResetCache()
    {
        Module1.bqj = false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool BAIsCacheSet()
    {
        return Module1.bqj;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsActivationCached(ProgInfo* whatToActivate, [MarshalAs(UnmanagedType.U1)] bool overrideToUseLegacy)
    {
        bool cached;

        // A miss is reported when the flag is clear, or when biz is set and legacy override is
        // requested.
        if (!Module1.bqj || (Module1.biz && overrideToUseLegacy))
        {
            cached = false;
        }
        else
        {
            // Version, level and product are read from offsets 20, 16 and 12 and must all equal
            // the static values.
            OfficeVer version = (OfficeVer)(*(int*)((byte*)whatToActivate + 20));
            LevCode level = (LevCode)(*(int*)((byte*)whatToActivate + 16));
            ProdCode product = (ProdCode)(*(int*)((byte*)whatToActivate + 12));

            cached = Module1.bqg == version && Module1.bqi == level && Module1.bqk == product;
        }

        return cached;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NotEqualsSku(VectorIterator* left, VectorIterator* _Right)
    {
        return *(uint*)left != *(uint*)_Right;
    }

    internal static unsafe SKU_FNELicense* GetSkuLicense(VectorIterator* iterator)
    {
        return (SKU_FNELicense*)*(uint*)iterator;
    }

    internal static unsafe AllocatorBinding* CopyEndSku(LicenseVectorView* view, AllocatorBinding* result)
    {
        LicenseVector* vector = (LicenseVector*)view;
        *(uint*)result = *(uint*)((byte*)vector + 4);
        return result;
    }

    internal static unsafe AllocatorBinding* CopyBeginSku(LicenseVectorView* view, AllocatorBinding* result)
    {
        LicenseVector* vector = (LicenseVector*)view;
        *(uint*)result = *(uint*)vector;
        return result;
    }

    internal static unsafe void InsertSku(LicenseVectorView* view, SKU_FNELicense* _Val)
    {
        InsertSkuAt(view, _Val);
    }

    /// <summary>
    /// With room left (end word not equal to capacity word), epb appends in place; a full vector
    /// goes to epw with the end address as position.
    /// </summary>
    internal static unsafe SKU_FNELicense* InsertSkuAt(LicenseVectorView* view, SKU_FNELicense* value)
    {
        SKU_FNELicense* result;
        LicenseVector* vector = (LicenseVector*)view;
        uint* last = (uint*)((byte*)vector + 4);

        if (*last != *(uint*)((byte*)vector + 8))
        {
            result = epb(view, value);
        }
        else
        {
            result = epw(view, *(int*)last, value);
        }

        return result;
    }

    internal static unsafe void ClearSkus(LicenseVectorView* view)
    {
        epo(view);
    }

    internal static unsafe LicenseVectorView* InitSkuVector(LicenseVectorView* view)
    {
        *(int*)view = 0;
        *(int*)((byte*)view + 4) = 0;
        *(int*)((byte*)view + 8) = 0;
        return view;
    }

    internal static unsafe void InsertLicense(ActivatedLicenseSet* set, FNELicense* _Val)
    {
        InsertLicenseAt(set, _Val);
    }

    /// <summary>
    /// Same choice as InsertSkuAt: with room left EmplaceBackLicense writes in place, otherwise eqa
    /// receives the end address.
    /// </summary>
    internal static unsafe FNELicense* InsertLicenseAt(ActivatedLicenseSet* set, FNELicense* value)
    {
        FNELicense* result;
        ContainerData* data = (ContainerData*)set;
        uint* last = (uint*)((byte*)data + 4);

        if (*last != *(uint*)((byte*)data + 8))
        {
            result = EmplaceBackLicense(set, value);
        }
        else
        {
            result = eqa(set, *(int*)last, value);
        }

        return result;
    }

    /// <summary>
    /// The inserted address is read before the end word advances by 88, so it points at the new
    /// record rather than past it.
    /// </summary>
    internal static unsafe FNELicense* EmplaceBackLicense(ActivatedLicenseSet* set, FNELicense* value)
    {
        ContainerData* data = (ContainerData*)set;
        uint* last = (uint*)((byte*)data + 4);
        ehl((FNELicense*)*last, value);
        FNELicense* inserted = (FNELicense*)*last;
        *last += 88;
        return inserted;
    }
}
