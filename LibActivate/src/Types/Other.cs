/*
 * Places more opaque native types in namespaces. The many structs named __clr_placement_new_t are
 * distinct types, one for each namespace, so a pointer to one needs a cast to pass as another.
 * Only acx and fg carry a field; the rest serve only to type pointers.
 */
namespace PlacementNewScopeA
{
    internal struct __clr_placement_new_t { }
}

namespace PlacementNewScopeB
{
    internal struct __clr_placement_new_t { }
}

namespace aa
{
    internal struct __clr_placement_new_t { }
    internal struct EnumWindowsCallbackData { }
}

namespace ad
{
    internal struct __clr_placement_new_t { }
}

namespace af
{
    internal struct __clr_placement_new_t { }
}

namespace ai
{
    internal struct __clr_placement_new_t { }
}

namespace aj
{
    internal struct __clr_placement_new_t { }
}

namespace ak
{
    internal struct __clr_placement_new_t { }
}

namespace ao
{
    internal struct __clr_placement_new_t { }
    internal struct BitQueue { }
}

namespace au
{
    internal struct __clr_placement_new_t { }
}

namespace aw
{
    internal struct __clr_placement_new_t { }
}

namespace ax
{
    internal struct __clr_placement_new_t { }
    internal struct BitQueue { }
}

namespace az
{
    internal struct __clr_placement_new_t { }
}

namespace cs
{
    internal struct CriticalSection { }
    internal struct CriticalSectionLocker { }
}

namespace g
{
    // The encoding's character predicate (a member-function pointer): a NativeCode index of a Func<IntPtr, sbyte, bool>.
    internal struct acx { internal uint pmf; }
    /// <summary>
    /// Holds its pmf in 8 bytes, where acx holds 4, so the two are not interchangeable.
    /// </summary>
    internal struct fg { internal ulong pmf; }
    internal struct lq { }
}

namespace i
{
    internal struct __clr_placement_new_t { }
}

namespace msclr.interop.details
{
    internal struct yi { }
}

namespace q.__l2
{
    internal struct SignalsHandle { }
}
