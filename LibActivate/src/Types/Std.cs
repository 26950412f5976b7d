/*
 * Mirrors, field for field, the 32-bit layouts of C++ standard library objects that native code
 * hands over, so C# can read or write them through a pointer. Strings are 24 bytes: a 16-byte
 * block that holds short text in place or else points to heap text, then the length and the
 * capacity. Vectors are three pointers, and several two-pointer structs pair an object pointer
 * with its reference-count block; structs with no fields only type pointers.
 */
using System.Runtime.InteropServices;

// Named pointer fields keep the 32-bit layout: 4 bytes behind a property, so they need
// addresses below 2 GB from the library allocator.
namespace std
{
    internal struct _Container_base0 { }
    internal struct _Container_base12 { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct _Container_proxy { }
    internal struct _Equal_allocators { }
    internal struct _Facet_base { }
    internal struct _Fake_allocator { }
    internal struct _Fake_proxy_ptr_impl { }
    internal struct _Iterator_base0 { }
    /// <summary>
    /// Checked-iterator bookkeeping: a pointer to the container's proxy and to the next iterator of
    /// the same container, so a container's iterators form a chain.
    /// </summary>
    internal unsafe struct _Iterator_base12
    {
        private uint proxy, next;
        internal _Container_proxy* _Myproxy { get => (_Container_proxy*)proxy; set => proxy = (uint)value; }
        internal _Iterator_base12* _Mynextiter { get => (_Iterator_base12*)next; set => next = (uint)value; }
    }
    internal struct _One_then_variadic_args_t { }
    /// <summary>
    /// 12 bytes with the counts at 4 and 8; the first 4 hold the native counter's virtual table
    /// pointer, so no field is declared there. _Uses stays above 0 while any owner remains, and
    /// _Weaks is one above the weak owners' count until _Uses reaches 0.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 12)]
    internal struct _Ref_count_base
    {
        [FieldOffset(4)] internal uint _Uses;
        [FieldOffset(8)] internal uint _Weaks;
    }
    internal struct _Unused_parameter { }
    internal struct _Zero_then_variadic_args_t { }
    internal struct aaa { }
    internal struct aab { }
    internal struct aac { }
    internal struct aad { }
    internal struct aae { }
    internal struct aaf { }
    internal struct aag { }
    internal struct aaj { }
    internal struct acs { }
    internal struct ActivatedLicenseSet { }
    internal struct ActivatedLicensesWrapper { }
    internal struct ActivationList { }
    internal struct adm { }
    internal struct adq { }
    internal struct aft { }
    internal struct agb { }
    internal struct agd { }
    internal struct agi { }
    internal struct aha { }
    internal struct ahb { }
    internal struct ahd { }
    internal struct aik { }
    internal struct akg { }
    internal struct akh { }
    internal struct aki { }
    internal struct akj { }
    internal struct akk { }
    internal struct akl { }
    internal struct akm { }
    internal struct akp { }
    internal struct akt { }
    internal struct Allocator { }
    /// <summary>
    /// Same 24-byte layout as StringVal; the licence check reserves exactly 24 bytes of stack for
    /// one.
    /// </summary>
    internal struct BasicString
    {
        internal StringVal._Bxty _Bx;
        internal uint _Mysize, _Myres;
    }
    internal struct BufferCursor { }
    /// <summary>
    /// Eight bytes: the object pointer, then its count block. Copying this struct changes neither
    /// _Uses nor _Weaks, unlike a native copy of the pointer it mirrors; ho, kb and km share this
    /// layout.
    /// </summary>
    internal unsafe struct BufferHeader
    {
        private uint ptr, rep;
        internal void* _Ptr { get => (void*)ptr; set => ptr = (uint)value; }
        internal _Ref_count_base* _Sharedcount { get => (_Ref_count_base*)rep; set => rep = (uint)value; }
    }
    internal struct codecvt_base { }
    internal struct CharAllocator { }
    internal struct ContainerData { }
    internal struct ContainerRef { }
    internal struct ContainerView { }
    internal struct dw { }
    internal struct er { }
    internal struct eu { }
    internal struct ev { }
    internal struct exception_ptr { }
    internal struct ey { }
    internal struct ez { }
    internal struct fd { }
    internal struct fs { }
    internal struct fw { }
    internal struct ga { }
    internal struct gw { }
    internal struct gy { }
    internal struct gz { }
    internal struct hc { }
    internal unsafe struct ho
    {
        private uint ptr, rep;
        internal void* _Ptr { get => (void*)ptr; set => ptr = (uint)value; }
        internal _Ref_count_base* _Sharedcount { get => (_Ref_count_base*)rep; set => rep = (uint)value; }
    }
    internal struct hw { }
    internal struct ios_base { }
    internal struct IteratorPair { }
    internal struct ostream
    {
        /// <summary>
        /// 8 bytes: the first 4 hold the 32-bit reference to the stream, so _Ok sits at byte 4. It
        /// is true only when the stream was good once the sentry was built.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Size = 8)]
        internal struct sentry
        {
            [FieldOffset(4)] internal bool _Ok;
        }
    }
    internal unsafe struct kb
    {
        private uint ptr, rep;
        internal void* _Ptr { get => (void*)ptr; set => ptr = (uint)value; }
        internal _Ref_count_base* _Sharedcount { get => (_Ref_count_base*)rep; set => rep = (uint)value; }
    }
    internal struct kf { }
    internal struct kg { }
    /// <summary>
    /// The wide form: 8 chars of 2 bytes fill the same 16 bytes, so text stays in _Buf only while
    /// _Myres is below 8, that is up to 7 chars and the terminating zero.
    /// </summary>
    internal struct WideStringVal
    {
        internal _Bxty _Bx;
        internal uint _Mysize, _Myres;
        [StructLayout(LayoutKind.Explicit, Size = 16)]
        internal unsafe struct _Bxty
        {
            [FieldOffset(0)] internal fixed char _Buf[8];
            [FieldOffset(0)] internal char* _Ptr;
        }
    }
    /// <summary>
    /// _Mysize is the length without the terminating zero and _Myres is the capacity. While _Myres
    /// is below 16 the text lives in _Buf, else behind _Ptr: "abc" has _Mysize 3, _Myres 15 and
    /// sits in _Buf, while 20 chars need a heap block and a _Myres of at least 20.
    /// </summary>
    internal struct StringVal
    {
        internal _Bxty _Bx;
        internal uint _Mysize, _Myres;
        [StructLayout(LayoutKind.Explicit, Size = 16)]
        internal unsafe struct _Bxty
        {
            [FieldOffset(0)] internal fixed sbyte _Buf[16];
            [FieldOffset(0)] internal sbyte* _Ptr;
        }
    }
    internal unsafe struct km
    {
        private uint ptr, rep;
        internal void* _Ptr { get => (void*)ptr; set => ptr = (uint)value; }
        internal _Ref_count_base* _Sharedcount { get => (_Ref_count_base*)rep; set => rep = (uint)value; }
    }
    internal struct WideCharAllocator { }
    internal struct la { }
    internal struct lf { }
    internal struct LicenseAccumulator { }
    internal struct ListNodeBase { }
    internal struct lm { }
    internal struct locale { }
    internal struct lp { }
    internal struct lz { }
    internal struct MapBase { }
    internal struct MapImpl { }
    internal struct mb { }
    internal struct mr { }
    internal struct MultiMapBase { }
    internal struct MultiMapImpl { }
    internal struct MultiSetBase { }
    internal struct MultiSetImpl { }
    /// <summary>
    /// Size is (_Mylast - _Myfirst) / element size and capacity is (_Myend - _Myfirst) / element
    /// size. For 3 ints in room for 4, _Mylast is _Myfirst + 12 and _Myend is _Myfirst + 16; equal
    /// _Myfirst and _Mylast mean empty.
    /// </summary>
    internal unsafe struct VectorVal
    {
        private uint first, last, end;
        internal void* _Myfirst { get => (void*)first; set => first = (uint)value; }
        internal void* _Mylast { get => (void*)last; set => last = (uint)value; }
        internal void* _Myend { get => (void*)end; set => end = (uint)value; }
    }
    internal struct nf { }
    internal struct NodeBaseView { }
    internal struct NodeLinkHolder { }
    internal struct PointerStorage { }
    internal struct pu { }
    internal struct ql { }
    internal struct qm { }
    internal struct qo { }
    internal struct random_access_iterator_tag { }
    internal struct ReferenceHolder { }
    internal struct ReleaseHelper { }
    internal struct rh { }
    internal struct rr { }
    internal struct rw { }
    internal struct rx { }
    internal struct StreamBuffer { }
    /// <summary>
    /// Uses the wide _Bxty, so it follows WideStringVal's limit of 8, not StringVal's 16.
    /// </summary>
    internal struct StringBuffer
    {
        internal WideStringVal._Bxty _Bx;
        internal uint _Mysize, _Myres;
    }
    internal struct StringIterator { }
    internal struct StringPointer { }
    internal struct ValueSlot { }
    internal struct ValueSlotB { }
    internal struct VectorBase { }
    internal struct ys { }
    internal struct ZeroedAllocPair { }
    internal struct ZeroedContainer { }
}

namespace std.bj.__l2
{
    internal struct fd { }
}

namespace std.bn.__l11
{
    internal struct zx { }
}

namespace std.bn.__l2
{
    internal struct fh { }
}

namespace std.bv.__l2
{
    internal struct StringBufferRebuilder { }
}

namespace std.bx.__l2
{
    internal struct ake { }
}

namespace std.bz.__l2
{
    internal struct fa { }
}

namespace std.cb.__l2
{
    internal struct ait { }
}

namespace std.cc.__l11
{
    internal struct akd { }
}

namespace std.chrono
{
    internal struct Ticks
    {
        /// <summary>
        /// The duration's count, in a unit this struct doesn't fix; it is 8 bytes in any process,
        /// unlike the pointer fields above.
        /// </summary>
        internal long __rep;
    }
}
