/*
 * Rebuilds, directly in raw memory, Boost.PropertyTree's JSON reader callbacks and its
 * case-insensitive child container, so that their native structures can be read and written for
 * both pointer sizes. Each shared helper takes the pointer size ps (4 or 8), and the small typed
 * entry points only pick a size and cast; every offset comes from StrBytes and ValueBytes.
 * Characters enter through Have, which pulls one from the stream buffer and passes it to an
 * action. NewValue and NewTree then grow the tree through a stack of layers, and ContainerInsert
 * links each new child into both the red-black ordered index and the sequenced list.
 */
using System;

// boost.property_tree's JSON reader and the iptree children container (multi_index: sequenced + case-insensitive
// ordered_non_unique on the key), for both builds (ps 4 / 8). With S the string size (16 + 2 * ps):
// ptree = data string, children pointer; node = key string, ptree, ordered links (parent|colour, left, right),
// sequenced links (prior, next); container = header node at ps, the comparator's locale at 3 * ps (where the
// index part sits), node count at 4 * ps. standard_callbacks = root ptree, key buffer, vector of layers
// (kind, ptree*); source = encoding, istreambuf_iterator cur and end (streambuf, got, char), file name, line.
internal unsafe partial class Module1
{
    private static int StrBytes(int ps)
    {
        // With ps 8 a string takes 16 + 16 = 32 bytes, and with ps 4 it takes 24.
        return 16 + 2 * ps;
    }

    private static int ValueBytes(int ps)
    {
        // A (key, ptree) value is two strings plus the children pointer: 72 bytes at ps 8 and 52
        // at ps 4. Node links start right after it.
        return 2 * StrBytes(ps) + ps;
    }

    private static byte* OrderedLinks(void* node, int ps)
    {
        // A null node maps to null so that LowerBound's descent can stop at a missing child.
        return node == null ? null : (byte*)node + ValueBytes(ps);
    }

    private static byte* NodeOfOrdered(ulong links, int ps)
    {
        // This inverts OrderedLinks, and a zero link stays null. Tree links point at a node's
        // ordered links, not at the node's start.
        return links == 0 ? null : (byte*)links - ValueBytes(ps);
    }

    private static byte* SequencedLinks(void* node, int ps)
    {
        // The sequenced links come after the three ordered words, so at ps 8 they sit at 72 + 24 =
        // 96.
        return (byte*)node + ValueBytes(ps) + 3 * ps;
    }

    private static byte* ChildrenNew(int ps)
    {
        // The container is five pointer-sized words, zeroed so that the locale (3 * ps) and the
        // count (4 * ps) start empty.
        byte* c = (byte*)@new((ulong)(5 * ps));
        memset(c, 0, (uint)(5 * ps));
        // The header is a full node: value space, three ordered words and two sequenced words.
        byte* header = (byte*)@new((ulong)(ValueBytes(ps) + 5 * ps));
        byte* o = OrderedLinks(header, ps), q = SequencedLinks(header, ps);
        // In an empty tree the header's parent (the root) is null with colour bit 0, and both its
        // leftmost and rightmost links point back at the header.
        Wr(o, 0, ps, 0);
        Wr(o, ps, ps, (ulong)o);
        Wr(o, 2 * ps, ps, (ulong)o);
        // The empty sequenced list is a ring of one, with prior and next both on the header.
        Wr(q, 0, ps, (ulong)q);
        Wr(q, ps, ps, (ulong)q);
        // The container's ps slot holds the header. Every other routine finds the tree and the
        // list through it.
        Wr(c, ps, ps, (ulong)header);
        return c;
    }

    // Copy-constructs a (key, ptree) pair: the children are copied one by one, in sequence order.
    private static void ValueCopy(byte* dst, byte* src, int ps)
    {
        // The key and the data strings are copied the same way, one after the other.
        int s = StrBytes(ps);
        for (int i = 0; i < 2; i++)
        {
            StrInit(dst + i * s, 1, ps);
            StrReplace(dst + i * s, 1, ps, 0, 0, StrData(src + i * s, 1, ps), StrSize(src + i * s, ps));
        }
        // The destination always gets its own empty container, even when the source has no
        // children (a null pointer at 2 * s).
        byte* children = ChildrenNew(ps), from = (byte*)Rd(src, 2 * s, ps);
        Wr(dst, 2 * s, ps, (ulong)children);
        if (from == null)
            return;
        // The copy uses the source's locale and bumps the int at offset ps of that locale before
        // storing it, so both containers hold it.
        ulong locale = Rd(from, 3 * ps, ps);
        if (locale != 0)
            System.Threading.Interlocked.Increment(ref *(int*)((byte*)locale + ps));
        Wr(children, 3 * ps, ps, locale);
        byte* header = (byte*)Rd(from, ps, ps);
        // The walk follows next links from the header until it returns to the header. Each link
        // minus ValueBytes and 3 * ps gives the node, whose value is inserted recursively, so
        // grandchildren are copied too.
        for (ulong q = Rd(SequencedLinks(header, ps), ps, ps); q != (ulong)SequencedLinks(header, ps); q = Rd((void*)q, ps, ps))
            ContainerInsert(children, (byte*)q - ValueBytes(ps) - 3 * ps, ps);
    }

    internal static void fhj(std.adq* dst, std.adq* src)
    {
        ValueCopy((byte*)dst, (byte*)src, 4);
    }

    internal static void gno(std.hw* dst, std.hw* src)
    {
        ValueCopy((byte*)dst, (byte*)src, 8);
    }

    // Case-insensitive key order: characters lowered through the comparator's locale (ctype slot 2).
    private static bool KeyLess(void* left, void* right, void* locale, int ps)
    {
        // This is the ctype facet of the comparator's locale; its virtual slot 2 maps one char.
        void* ctype = UseFacet(locale, ref ctypeId, 0, ps);
        byte* l = StrData(left, 1, ps), r = StrData(right, 1, ps);
        ulong ln = StrSize(left, ps), rn = StrSize(right, ps);
        // Mapped characters are compared up to the shorter length, and the first difference
        // decides. For example "Ab" against "aC" maps to "ab" and "ac", so it is less.
        for (ulong i = 0; i < ln && i < rn; i++)
        {
            sbyte a = Virtual<Func<IntPtr, sbyte, sbyte>>(ctype, 2, ps)((IntPtr)ctype, (sbyte)l[i]);
            sbyte b = Virtual<Func<IntPtr, sbyte, sbyte>>(ctype, 2, ps)((IntPtr)ctype, (sbyte)r[i]);
            if (a != b)
                return a < b;
        }
        // When all shared characters match, the shorter key comes first: "a" is less than "ab",
        // while "AB" and "ab" are less in neither order, so they count as equal.
        return ln < rn;
    }

    // ordered_index_lower_bound: the first node from top whose key is not less than x, else y.
    private static byte* LowerBound(byte* top, byte* y, void* x, void* locale, int ps)
    {
        while (top != null)
        {
            byte* o = OrderedLinks(top, ps);
            // A node that is not less than x is a candidate, so the search records it and keeps
            // looking left for an earlier one.
            if (!KeyLess(top, x, locale, ps))
            {
                y = top;
                top = NodeOfOrdered(Rd(o, ps, ps), ps);
            }
            else
            {
                // Nodes smaller than x are skipped by going right.
                top = NodeOfOrdered(Rd(o, 2 * ps, ps), ps);
            }
        }
        return y;
    }

    internal static boost.multi_index.detail.afk* fpa(boost.multi_index.detail.afk* top, boost.multi_index.detail.afk* y, boost.multi_index.afq* key, std.BasicString* x, boost.property_tree.detail.LocaleHandle* comp, boost.mpl.MplIndex tag)
    {
        return (boost.multi_index.detail.afk*)LowerBound((byte*)top, (byte*)y, x, comp, 4);
    }

    internal static boost.multi_index.detail.pf* gvr(boost.multi_index.detail.pf* top, boost.multi_index.detail.pf* y, boost.multi_index.po* key, std.gy* x, boost.property_tree.detail.ny* comp, boost.mpl.el tag)
    {
        return (boost.multi_index.detail.pf*)LowerBound((byte*)top, (byte*)y, x, comp, 8);
    }

    private static ulong RbParent(byte* o, int ps)
    {
        // Bit 0 of the parent word carries the colour, so it is masked off to get the address.
        return Rd(o, 0, ps) & ~1UL;
    }

    private static bool RbRed(ulong o, int ps)
    {
        // Colour bit 0 means red and 1 means black, matching what RbColour writes.
        return (Rd((void*)o, 0, ps) & 1) == 0;
    }

    private static void RbSet(ulong o, long off, ulong v, int ps)
    {
        // Rewriting the parent word keeps the existing colour bit.
        if (off == 0)
            v |= Rd((void*)o, 0, ps) & 1;
        Wr((void*)o, off, ps, v);
    }

    private static void RbColour(ulong o, bool black, int ps)
    {
        Wr((void*)o, 0, ps, (Rd((void*)o, 0, ps) & ~1UL) | (black ? 1UL : 0));
    }

    // Rotation: x's child at offset up (ps: left, 2 * ps: right) takes x's place; the root is header's parent.
    private static void RbRotate(ulong x, long up, ulong header, int ps)
    {
        // The opposite side's offset is 3 * ps - up: with ps 8, up 8 (left) gives down 16 (right),
        // and up 16 gives down 8.
        long down = 3 * ps - up;
        ulong y = Rd((void*)x, up, ps), inner = Rd((void*)y, down, ps), parent = RbParent((byte*)x, ps);
        // y's inner subtree moves across to x, so the in-order sequence stays unchanged.
        RbSet(x, up, inner, ps);
        if (inner != 0)
            RbSet(inner, 0, x, ps);
        RbSet(y, 0, parent, ps);
        // When x was the root, the header's parent becomes y. Otherwise y takes x's slot in
        // whichever of the parent's children held x.
        if (x == RbParent((byte*)header, ps))
            RbSet(header, 0, y, ps);
        else
            RbSet(parent, Rd((void*)parent, ps, ps) == x ? ps : 2 * ps, y, ps);
        RbSet(y, down, x, ps);
        RbSet(x, 0, y, ps);
    }

    // ordered_index_node_impl::link and rebalance: x below position on the chosen side, then red-black repair.
    private static void RbLink(ulong x, bool toLeft, ulong position, ulong header, int ps)
    {
        if (toLeft)
        {
            // A node inserted left of the header is the first node, so it becomes root, leftmost
            // and rightmost at once.
            RbSet(position, ps, x, ps);
            if (position == header)
            {
                RbSet(header, 0, x, ps);
                RbSet(header, 2 * ps, x, ps);
            }
            else if (position == Rd((void*)header, ps, ps))
            {
                RbSet(header, ps, x, ps);
            }
        }
        else
        {
            RbSet(position, 2 * ps, x, ps);
            // A new right child of the rightmost node is the new maximum.
            if (position == Rd((void*)header, 2 * ps, ps))
                RbSet(header, 2 * ps, x, ps);
        }
        // The new node gets its parent with colour bit 0 (red) and no children.
        Wr((void*)x, 0, ps, position);
        Wr((void*)x, ps, ps, 0);
        Wr((void*)x, 2 * ps, ps, 0);
        // Repair runs only while a red node has a red parent. The root is excluded, and in any
        // other red-parent case a grandparent exists because the root is black.
        while (x != RbParent((byte*)header, ps) && RbRed(RbParent((byte*)x, ps), ps))
        {
            ulong p = RbParent((byte*)x, ps), g = RbParent((byte*)p, ps);
            long side = Rd((void*)g, ps, ps) == p ? ps : 2 * ps, other = 3 * ps - side;
            ulong uncle = Rd((void*)g, other, ps);
            // A red uncle is fixed by recolouring alone: parent and uncle turn black, the
            // grandparent turns red, and the check moves up two levels.
            if (uncle != 0 && RbRed(uncle, ps))
            {
                RbColour(p, true, ps);
                RbColour(uncle, true, ps);
                RbColour(g, false, ps);
                x = g;
                continue;
            }
            // An inner grandchild is first rotated outward, so that one rotation at the
            // grandparent finishes the repair.
            if (x == Rd((void*)p, other, ps))
            {
                x = p;
                RbRotate(x, other, header, ps);
                p = RbParent((byte*)x, ps);
            }
            RbColour(p, true, ps);
            RbColour(g, false, ps);
            RbRotate(g, side, header, ps);
        }
        // The root is forced black after any recolouring that reached it.
        RbColour(RbParent((byte*)header, ps), true, ps);
    }

    // The ordered index's insert_ (non-unique: always succeeds): a new node holding a copy of v, linked where
    // the key places it, after equal keys.
    private static byte* OrderedInsert(byte* container, byte* v, int ps)
    {
        // The descent starts at the root (the header's parent), with y as the header in case the
        // tree is empty.
        byte* header = (byte*)Rd(container, ps, ps), y = header;
        byte* x = NodeOfOrdered(RbParent(OrderedLinks(header, ps), ps), ps);
        bool toLeft = true;
        while (x != null)
        {
            y = x;
            // Equal keys compare as not-less and go right, so a duplicate "b" lands after the
            // existing "b" entries.
            toLeft = KeyLess(v, x, container + 3 * ps, ps);
            x = NodeOfOrdered(Rd(OrderedLinks(x, ps), toLeft ? ps : 2 * ps, ps), ps);
        }
        // The node is allocated with room for the value and all five link words; ValueCopy gives
        // it its own copy of v.
        byte* node = (byte*)@new((ulong)(ValueBytes(ps) + 5 * ps));
        ValueCopy(node, v, ps);
        RbLink((ulong)OrderedLinks(node, ps), toLeft, (ulong)OrderedLinks(y, ps), (ulong)OrderedLinks(header, ps), ps);
        return node;
    }

    // sequenced_index_node_impl::link: x goes in before the header, at the end.
    private static void SequencedLink(byte* container, byte* node, int ps)
    {
        // The header's prior link is the last node, and the new node is placed between it and the
        // header.
        byte* h = SequencedLinks((byte*)Rd(container, ps, ps), ps), x = SequencedLinks(node, ps);
        byte* last = (byte*)Rd(h, 0, ps);
        Wr(x, 0, ps, (ulong)last);
        Wr(x, ps, ps, (ulong)h);
        Wr(last, ps, ps, (ulong)x);
        Wr(h, 0, ps, (ulong)x);
    }

    private static byte* ContainerInsert(byte* container, byte* v, int ps)
    {
        byte* node = OrderedInsert(container, v, ps);
        SequencedLink(container, node, ps);
        // The count at 4 * ps is raised only here, after both indexes hold the node.
        Wr(container, 4 * ps, ps, Rd(container, 4 * ps, ps) + 1);
        return node;
    }

    internal static boost.multi_index.detail.aes* fsx(boost.multi_index.detail.afa* index, std.adq* v, boost.multi_index.detail.aes** x, boost.multi_index.detail.lvalue_tag tag)
    {
        // At ps 4 the index part sits 12 bytes (3 * ps) into the container, so stepping back 12
        // recovers the container.
        byte* node = OrderedInsert((byte*)index - 12, (byte*)v, 4);
        *(uint*)x = (uint)node;
        return (boost.multi_index.detail.aes*)node;
    }

    internal static void fsb(boost.multi_index.detail.aek* index, boost.multi_index.detail.aes* x)
    {
        SequencedLink((byte*)index - 12, (byte*)x, 4);
    }

    // multi_index_container::insert_: the sequenced index inserts through the ordered one, then the count grows.
    internal static void fqe(boost.multi_index.aef* container, std.aha* result, std.adq* v, boost.multi_index.detail.lvalue_tag tag)
    {
        boost.multi_index.detail.aes* x = null;
        // The index part is at 12 and the count is at 16 (4 * ps) in the ps 4 layout. The result
        // is the node followed by true at byte 4, since a non-unique insert never fails.
        boost.multi_index.detail.aes* node = InsertNodeChecked((boost.multi_index.detail.aek*)((byte*)container + 12), v, &x, tag);
        *(uint*)((byte*)container + 16) += 1;
        *(uint*)result = (uint)node;
        *((byte*)result + 4) = 1;
    }

    internal static void gxa(boost.multi_index.nj* container, std.rw* result, std.hw* v, boost.multi_index.detail.lvalue_tag tag)
    {
        *(ulong*)result = (ulong)ContainerInsert((byte*)container, (byte*)v, 8);
        *((byte*)result + 8) = 1;
    }

    // sequenced_index_node_impl::relink: x moves to just before position.
    internal static void fot(boost.multi_index.detail.aeu* position, boost.multi_index.detail.aeu* x)
    {
        // Each sequenced link is two 32-bit words: prior at 0 and next at 4.
        uint* p = (uint*)position, n = (uint*)x;
        *(uint*)(n[0] + 4) = n[1];
        *(uint*)n[1] = n[0];
        // After x is unlinked from its neighbours, it is spliced between position's prior and
        // position.
        n[0] = p[0];
        n[1] = (uint)p;
        *(uint*)(n[0] + 4) = (uint)n;
        p[0] = (uint)n;
    }

    // The sequenced iterator's ++: the next node.
    internal static void gvh(boost.multi_index.detail.oc** x)
    {
        *x = (boost.multi_index.detail.oc*)(*(byte**)(SequencedLinks(*x, 8) + 8) - ValueBytes(8) - 24);
    }

    /// <summary>
    /// Delegates unchanged to IsSameIterator after a cast.
    /// </summary>
    internal static bool gxx(boost.multi_index.detail.fc* x, boost.multi_index.detail.fc* y)
    {
        return IsSameIterator((boost.multi_index.detail.acv*)x, (boost.multi_index.detail.acv*)y);
    }

    /// <summary>
    /// Delegates unchanged to CopyBackward after a cast.
    /// </summary>
    internal static boost.multi_index.detail.ow* hbe(boost.multi_index.detail.ow* first, boost.multi_index.detail.ow* last, boost.multi_index.detail.ow* dest)
    {
        return (boost.multi_index.detail.ow*)CopyBackward((boost.multi_index.detail.afe*)first, (boost.multi_index.detail.afe*)last, (boost.multi_index.detail.afe*)dest);
    }

    // std::pop_heap over 8-byte copy-map entries ordered by their first word: the largest goes to the end.
    internal static void fsn(boost.multi_index.detail.afe* first, boost.multi_index.detail.afe* last, std.acs pred)
    {
        ulong* a = (ulong*)first;
        // n is the index of the last entry; the heap being repaired is the n entries before it.
        long n = ((byte*)last - (byte*)first) / 8 - 1;
        if (n < 1)
            return;
        // The former last entry is held aside while the top entry moves to the end.
        ulong value = a[n];
        a[n] = a[0];
        long hole = 0;
        // The hole at the top sinks by always moving the larger child up, until it reaches the
        // bottom.
        for (long child = 1; child < n; child = 2 * hole + 1)
        {
            if (child + 1 < n && IsLessPointer(&pred, (boost.multi_index.detail.afe*)&a[child], (boost.multi_index.detail.afe*)&a[child + 1]))
                child++;
            a[hole] = a[child];
            hole = child;
        }
        // The held value then climbs back while its parent is less than it. This takes fewer
        // comparisons than a plain sift-down.
        for (long parent = (hole - 1) / 2; hole > 0 && IsLessPointer(&pred, (boost.multi_index.detail.afe*)&a[parent], (boost.multi_index.detail.afe*)&value); parent = (hole - 1) / 2)
        {
            a[hole] = a[parent];
            hole = parent;
        }
        a[hole] = value;
    }

    // standard_callbacks: new_tree adds a child (an empty key in an array, the key buffer in an object) and
    // pushes it as a leaf layer; new_value leaves a finished leaf, or starts a key in an object.
    private static byte* NewTree(byte* cb, int ps)
    {
        // The callbacks hold the root ptree (s + ps bytes), then the key buffer at pt, then the
        // layer vector's begin and end.
        int s = StrBytes(ps), pt = s + ps;
        byte* stack = cb + pt + s;
        // Each layer is two words (a kind, then a ptree pointer), and this is the last one. Kind 0
        // is an array, 1 an object expecting a key, 2 an object reading a key, and 3 a leaf.
        byte* layer = (byte*)Rd(stack, ps, ps) - 2 * ps;
        byte* tree;
        // With no layers yet, the first value is the root itself.
        if (Rd(stack, 0, ps) == Rd(stack, ps, ps))
        {
            tree = cb;
        }
        else if (*(int*)layer == 3)
        {
            // A finished leaf on top is popped, and the call is retried against the container
            // below it.
            Wr(stack, ps, ps, (ulong)layer);
            return NewTree(cb, ps);
        }
        else
        {
            byte* parent = (byte*)Rd(layer, ps, ps);
            // A temporary (key, ptree) with a null children pointer is built on the stack.
            // ContainerInsert copies it into the node, and StrTidy then frees the temporary key.
            byte* value = stackalloc byte[ValueBytes(ps)];
            StrInit(value, 1, ps);
            if (*(int*)layer != 0)
                StrReplace(value, 1, ps, 0, 0, StrData(cb + pt, 1, ps), StrSize(cb + pt, ps));
            StrInit(value + s, 1, ps);
            Wr(value, 2 * s, ps, 0);
            // The parent's children container is created lazily on its first child.
            if (Rd(parent, s, ps) == 0)
                Wr(parent, s, ps, (ulong)ChildrenNew(ps));
            // Adding s to the node address skips the key and points at the new child's ptree.
            tree = ContainerInsert((byte*)Rd(parent, s, ps), value, ps) + s;
            StrTidy(value, 1, ps);
            // An object layer goes back to expecting a key for the next member.
            if (*(int*)layer != 0)
                *(int*)layer = 1;
        }
        byte* leaf = stackalloc byte[2 * ps];
        *(int*)leaf = 3;
        Wr(leaf, ps, ps, (ulong)tree);
        // The new tree is pushed as a leaf, and later characters are written to it.
        PodPushBack(stack, leaf, (uint)(2 * ps), ps);
        return tree;
    }

    private static void NewValue(byte* cb, int ps)
    {
        int s = StrBytes(ps);
        byte* stack = cb + s + ps + s;
        // Leaf layers left by finished values are discarded first.
        while (Rd(stack, 0, ps) != Rd(stack, ps, ps))
        {
            byte* layer = (byte*)Rd(stack, ps, ps) - 2 * ps;
            if (*(int*)layer == 3)
            {
                Wr(stack, ps, ps, (ulong)layer);
                continue;
            }
            // An object waiting for a key starts reading one: the layer is marked 2 and the key
            // buffer is emptied. No tree is made until the value follows.
            if (*(int*)layer == 1)
            {
                *(int*)layer = 2;
                StrSetSize(cb + s + ps, 1, ps, 0);
                return;
            }
            break;
        }
        NewTree(cb, ps);
    }

    internal static void fkd(boost.property_tree.json_parser.detail.afl* callbacks)
    {
        NewValue((byte*)callbacks, 4);
    }

    internal static void gqr(boost.property_tree.json_parser.detail.pg* callbacks)
    {
        NewValue((byte*)callbacks, 8);
    }

    internal static void grd(std.pu* layers, boost.property_tree.json_parser.detail.pg.layer* layer)
    {
        // Each layer is 16 bytes at ps 8: the kind followed by the ptree pointer.
        PodPushBack(layers, layer, 16u, 8);
    }

    // source::have: when the next character satisfies the encoding's predicate, hand it to the action and step
    // past it (a newline starts the next line).
    private static bool Have(byte* src, ulong pmf, int ps, Action<sbyte> action)
    {
        // The source holds the encoding at 0, then the stream-buffer pointer, a has-char flag and
        // the cached char.
        byte* cur = src + ps;
        void* sb = (void*)Rd(cur, 0, ps);
        // A character is fetched lazily when none is cached. A result of -1 clears the buffer
        // pointer, and that is what marks end of input below.
        if (sb != null && cur[ps] == 0)
        {
            int meta = SbGet(sb, ps, false);
            if (meta == -1)
                Wr(cur, 0, ps, 0);
            else
                cur[ps + 1] = (byte)meta;
            cur[ps] = 1;
        }
        if (Rd(cur, 0, ps) == 0)
            return false;
        sbyte c = (sbyte)cur[ps + 1];
        // The predicate is a native function called with the encoding and the char. A false result
        // leaves the char unconsumed.
        if (!NativeFunction<Func<IntPtr, sbyte, bool>>(pmf)((IntPtr)Rd(src, 0, ps), c))
            return false;
        action(c);
        // The int after the file name counts lines, and the next int is reset to 0 on each newline
        // and raised for every other char.
        int* line = (int*)(src + 5 * ps + StrBytes(ps));
        if (c == '\n')
        {
            line[0]++;
            line[1] = 0;
        }
        else
        {
            line[1]++;
        }
        // After consuming, the buffer is advanced. At end of input the pointer is cleared but the
        // flag set, so the next call returns false without reading.
        if (SbGet((void*)Rd(cur, 0, ps), ps, true) == -1)
        {
            Wr(cur, 0, ps, 0);
            cur[ps] = 1;
        }
        else
        {
            cur[ps] = 0;
        }
        return true;
    }

    internal static bool fpp(boost.property_tree.json_parser.detail.agh* source, g.acx pred, boost.property_tree.json_parser.detail.agk* callbacks)
    {
        return Have((byte*)source, pred.pmf, 4, c => AppendCharacter(callbacks, c));
    }

    internal static bool gtb(boost.property_tree.json_parser.detail.qy* source, g.fg pred, boost.property_tree.json_parser.detail.qy.DoNothing* action)
    {
        return Have((byte*)source, pred.pmf, 8, c => NoOpDoNothing(action, c));
    }

    // The number adapter (callbacks, encoding, first): the first digit starts a new value, each digit is appended
    // to the current one (the key buffer for a key layer, else the top tree's data).
    internal static bool gwh(boost.property_tree.json_parser.detail.qy* source, g.fg pred, boost.property_tree.json_parser.detail.rd* adapter)
    {
        return Have((byte*)source, pred.pmf, 8, c =>
        {
            byte* cb = *(byte**)adapter;
            // The byte at 16 flags the first digit, which opens the value through NewValue exactly
            // once.
            if (*((byte*)adapter + 16) != 0)
            {
                NewValue(cb, 8);
                *((byte*)adapter + 16) = 0;
            }
            // cb + 80 is the layer vector's end pointer at ps 8 (72 + 8), so this is the top
            // layer.
            byte* layer = *(byte**)(cb + 80) - 16;
            // While a key is being read (kind 2) the digit goes to the key buffer at cb + 40.
            // Otherwise it goes to the data string at the start of the top layer's tree.
            byte* target = *(int*)layer == 2 ? cb + 40 : *(byte**)(layer + 8);
            StrReplace(target, 1, 8, StrSize(target, 8), 0, null, 1, (byte)c);
        });
    }

    // parse_error: json_parser_error, "file(line): message".
    private static void ParseError(byte* src, sbyte* msg, int ps)
    {
        byte* name = src + 5 * ps;
        // An empty file name is reported as "<unspecified file>".
        string file = StrSize(name, ps) == 0 ? "<unspecified file>" : new string((sbyte*)StrData(name, 1, ps), 0, (int)StrSize(name, ps));
        // The line count that Have keeps, stored right after the name, fills in the "(line)" part.
        throw new FormatException(file + "(" + *(int*)(name + StrBytes(ps)) + "): " + new string(msg));
    }

    internal static void fjk(boost.property_tree.json_parser.detail.agh* source, sbyte* msg)
    {
        ParseError((byte*)source, msg, 4);
    }

    internal static void gpy(boost.property_tree.json_parser.detail.qy* source, sbyte* msg)
    {
        ParseError((byte*)source, msg, 8);
    }
}
