/*
 * Declares unmanaged struct types named after boost library types so pointers to them carry a
 * type, most of them with no fields at all. The few with content pin down a byte layout: pointer
 * fields are stored as 4-byte uint values behind properties that cast to and from real pointers,
 * and several 8-byte blocks name only a shared_count at offset 4. Sizes and offsets here decide
 * what memory an access through these types touches, so changing a Size, a FieldOffset or a field
 * order moves every such read.
 */
using System.Runtime.InteropServices;

// Named pointer fields keep the 32-bit layout: 4 bytes behind a property, so they need
// addresses below 2 GB from the library allocator.
namespace boost
{
    /// <summary>
    /// A struct with no fields and no Size attribute is 1 byte in C#, so it fixes no layout and
    /// cannot represent real storage inside another struct.
    /// </summary>
    internal struct adf { }
    internal struct agq { }
    internal struct agr { }
    /// <summary>
    /// Size = 8 reserves 8 bytes without naming any of them, so a struct embedding this one places
    /// its following fields 8 bytes further on.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ConnectionHandle { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ConnectionHandleFirst { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ConnectionHandleSecond { }
    /// <summary>
    /// Only the second 4-byte word is named; bytes 0 to 3 are reachable just through the raw
    /// address.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    internal struct CountedHandle
    {
        [FieldOffset(4)] internal detail.shared_count pn;
    }
    /// <summary>
    /// A nested type adds no storage to the outer struct, which stays fieldless.
    /// </summary>
    internal struct ew
    {
        internal struct has_fallback_type_ { }
    }
    internal struct ex
    {
        internal struct has_fallback_type_ { }
    }
    internal struct FallbackTypeHolder
    {
        /// <summary>
        /// The only field, a 4-byte int at offset 0, so the struct is 4 bytes.
        /// </summary>
        internal int _Rep;
        internal struct has_fallback_type_ { }
    }
    internal struct fp { }
    internal struct fq { }
    internal struct fu
    {
        internal int _Rep;
    }
    internal struct function_base { }
    internal struct FunctorTag { }
    internal struct ha { }
    internal struct hb { }
    internal struct he { }
    internal struct hg { }
    internal struct hh { }
    /// <summary>
    /// Same shape as CountedHandle: 8 bytes with only pn named, at offset 4.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    internal struct hi
    {
        [FieldOffset(4)] internal detail.shared_count pn;
    }
    /// <summary>
    /// Sequential layout puts px at 0 and pn at 4, 8 bytes in all, since both are single 4-byte
    /// words.
    /// </summary>
    internal unsafe struct ConnectionBodyPtr
    {
        private uint px;
        /// <summary>
        /// The getter zero-extends the stored uint into a pointer; the setter keeps only the low 32
        /// bits of the address.
        /// </summary>
        internal signals2.detail.connection_body_base* sp { get => (signals2.detail.connection_body_base*)px; set => px = (uint)value; }
        internal detail.shared_count pn;
    }
    internal unsafe struct ForeignWeakImplPtr
    {
        private uint p;
        /// <summary>
        /// The struct is just this 4-byte word, using the same cast pattern as ConnectionBodyPtr.
        /// </summary>
        internal signals2.detail.foreign_weak_ptr_impl_base* sp { get => (signals2.detail.foreign_weak_ptr_impl_base*)p; set => p = (uint)value; }
    }
    /// <summary>
    /// 8 bytes with only pn named at offset 4, like CountedHandle.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    internal struct kc
    {
        [FieldOffset(4)] internal detail.shared_count pn;
    }
    internal struct kp { }
    internal struct le { }
    internal struct lk { }
    internal struct lo { }
    internal struct ly { }
    internal struct nm { }
    internal struct ns { }
    internal struct ps { }
    internal struct Resettable { }
    internal struct rk { }
    internal struct rl { }
    internal struct SlotNode { }
    internal struct vm { }
    internal struct VoidHandle { }
    internal struct vp { }
    internal struct vq { }
    internal struct vr { }
    internal struct yf { }
    internal struct yk { }
}

namespace boost._bi
{
    internal struct adh { }
    internal struct adi { }
    internal struct ahc { }
    internal struct ahg { }
    internal struct fv { }
    internal struct fw { }
    internal struct list0 { }
    internal struct ry { }
    internal struct sc { }
}

namespace boost._mfi
{
    internal struct adj { }
    internal struct adk { }
    internal struct fx { }
    internal struct fy { }
}

namespace boost.algorithm
{
    internal struct is_iless { }
}

namespace boost.detail
{
    internal unsafe struct shared_count
    {
        /// <summary>
        /// A single 4-byte word, which is what lets a shared_count fill the 4-byte slot at offset 4
        /// of the 8-byte structs above.
        /// </summary>
        private uint pi;
        internal sp_counted_base* pi_ { get => (sp_counted_base*)pi; set => pi = (uint)value; }
    }
    internal struct sp_any_pointer { }
    internal struct sp_counted_base { }
    internal unsafe struct weak_count
    {
        /// <summary>
        /// Laid out exactly like shared_count: one 4-byte pointer word.
        /// </summary>
        private uint pi;
        internal sp_counted_base* pi_ { get => (sp_counted_base*)pi; set => pi = (uint)value; }
    }
}

namespace boost.detail.aligned_storage
{
    internal struct lo { }
    internal struct mf { }
}

namespace boost.detail.function
{
    internal struct function_buffer { }
    internal struct function_obj_tag { }
    internal struct FunctionHolder { }
    internal enum functor_manager_operation_type
    {
        /// <summary>
        /// Members get the values 0 through 4 in declaration order, so reordering them changes
        /// every number.
        /// </summary>
        clone_functor_tag, move_functor_tag, destroy_functor_tag, check_functor_type_tag, get_functor_type_tag
    }
    internal struct yo { }
}

namespace boost.detail.variant
{
    internal struct apply_visitor_unrolled { }
    internal unsafe struct copy_into
    {
        private uint p;
        /// <summary>
        /// Same 4-byte storage and cast pattern as the other pointer properties in this file.
        /// </summary>
        internal void* storage_ { get => (void*)p; set => p = (uint)value; }
    }
    internal struct destroyer { }
    internal struct qv { }
    internal struct ri { }
    internal struct VariantState { }
    internal struct VisitorArgumentA { }
}

namespace boost.exception_detail
{
    internal struct error_info_container { }
    internal unsafe struct refcount_ptr
    {
        private uint p;
        /// <summary>
        /// Stored as a 4-byte uint; the getter zero-extends it and the setter keeps the low 32
        /// bits.
        /// </summary>
        internal error_info_container* px_ { get => (error_info_container*)p; set => p = (uint)value; }
    }
}

namespace boost.iterators
{
    internal struct agj { }
    internal struct ob { }
    internal struct rc { }
}

namespace boost.mpl
{
    internal struct el { }
    internal struct eq { }
    internal struct MplIndex { }
    internal struct MplTypeTag { }
    internal struct MplVisitorArgument { }
    internal struct MplVisitorTag { }
    internal struct qu { }
    internal struct xv { }
}

namespace boost.multi_index
{
    internal struct aef { }
    internal struct afq { }
    internal struct nj { }
    internal struct po { }
}

namespace boost.multi_index.detail
{
    internal struct acp { }
    internal struct acv { }
    internal struct aek { }
    internal struct aes { }
    internal struct aeu { }
    internal struct afa
    {
        internal struct link_info { }
    }
    internal struct afc { }
    internal struct afe { }
    internal struct afg
    {
        internal struct parent_ref { }
    }
    internal struct afh { }
    internal struct afk { }
    internal struct en { }
    internal struct fc { }
    internal struct lvalue_tag { }
    internal struct oc { }
    internal struct oe { }
    internal struct oo
    {
        internal struct link_info { }
    }
    internal struct ow { }
    internal struct pa
    {
        internal struct parent_ref { }
    }
    internal struct pb { }
    internal struct pf { }
}

namespace boost.optional_detail
{
    internal struct init_value_tag { }
    internal struct nn { }
    internal struct ox { }
}

namespace boost.optional_ns
{
    internal struct in_place_init_if_t
    {
        /// <summary>
        /// The nested tag struct adds nothing to the outer type's size.
        /// </summary>
        internal struct init_tag { }
    }
    internal struct in_place_init_t
    {
        internal struct init_tag { }
    }
}

namespace boost.parameter.aux
{
    internal struct use_default_tag { }
}

namespace boost.property_tree
{
    internal struct aco { }
    internal struct dq
    {
        internal struct const_assoc_iterator { }
    }
}

namespace boost.property_tree.detail
{
    internal struct LocaleHandle { }
    internal struct ny { }
}

namespace boost.property_tree.json_parser.detail
{
    internal struct afl
    {
        internal struct layer { }
    }
    internal struct agg { }
    internal struct agh { }
    internal struct agk { }
    internal struct pg
    {
        internal struct layer { }
    }
    internal struct qx { }
    internal struct qy
    {
        internal struct DoNothing { }
    }
    internal struct rd { }
    internal struct re { }
}

namespace boost.signals2
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct connection { }
    internal struct mutex { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct scoped_connection { }
    internal struct slot_base { }
}

namespace boost.signals2.detail
{
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    internal struct connection_body_base
    {
        /// <summary>
        /// Read as a single byte at offset 4; the remaining bytes of the 8-byte block are unnamed.
        /// </summary>
        [FieldOffset(4)] internal bool connected;
    }
    internal struct foreign_void_shared_ptr { }
    internal struct foreign_void_weak_ptr { }
    internal struct foreign_weak_ptr_impl_base { }
    internal struct hf { }
    internal struct hk { }
    internal struct iu
    {
        internal struct members_type { }
    }
    internal struct jz
    {
        internal struct members_type { }
    }
    internal struct scope_guard_impl_base
    {
        /// <summary>
        /// The sole field, a 1-byte bool at offset 0.
        /// </summary>
        internal bool dismissed_;
    }
    internal struct trackable_pointee { }
    internal struct tracked_objects_visitor { }
    internal struct value_tag { }
}

namespace boost.typeindex
{
    internal struct stl_type_index { }
    internal struct TypeIndex { }
    internal struct za { }
}
