/*
 * Calls Module1's low-level runtime helpers directly on memory from its own allocator: narrow and
 * wide strings with inline buffers, shared counts, a licence vector, vector counts, a ProgInfo
 * product list and a bit queue. Each object is built by hand from raw words laid out the way the
 * helpers read them. The tests then read those words back to check lengths, capacities and where
 * the data lives.
 */
using System;
using Xunit;

namespace LibActivate.Tests
{
    // The runtime under the licence code: strings, shared counts, licence vectors and the bit queue, through
    // Module1's own helpers. Objects live on the library's heap, which stays below 2 GiB for the 32-bit build's words.
    public unsafe class RuntimeTests
    {
        /// <summary>
        /// Takes the block from the same heap the helpers allocate from, and zeroes it because the
        /// hand-built layouts count on unset words being 0.
        /// </summary>
        private static T* New<T>(uint size) where T : unmanaged
        {
            byte* p = (byte*)Module1.@new(size);
            for (uint i = 0; i < size; i++)
                p[i] = 0;
            return (T*)p;
        }

        /// <summary>
        /// Each char is narrowed to one byte, so only single-byte characters survive; the extra
        /// byte that New zeroed is the terminator.
        /// </summary>
        private static sbyte* C(string text)
        {
            sbyte* p = New<sbyte>((uint)text.Length + 1);
            for (int i = 0; i < text.Length; i++)
                p[i] = (sbyte)text[i];
            return p;
        }

        [Theory]
        [InlineData("short licence")]
        [InlineData("a licence name well past sixteen characters")]
        public void NarrowStringIsAssignedFoundErasedAndCompared(string text)
        {
            std.BasicString* s = New<std.BasicString>(24), copy = New<std.BasicString>(24);
            Module1.ResetBasicStringEmpty(s);
            Module1.ResetBasicStringEmpty(copy);
            Module1.AssignCStringToBasicString(s, C(text));
            Assert.Equal(text, Module1.GetString(s));
            // Texts under 16 characters stay inside the string's own bytes: "short licence" (13)
            // is stored at s itself, while the longer text goes to the heap.
            Assert.Equal(text.Length < 16, Module1.GetStringData(s) == (sbyte*)s);
            Assert.True((ulong)Module1.GetStringData(s) < 0x80000000UL);

            // InsertCStringAt is the find: "licence" from offset 0, then nothing past it.
            Assert.Equal((uint)text.IndexOf("licence"), Module1.InsertCStringAt(s, C("licence"), 0));
            // For "short licence" the match is at 6; a search from 7 finds nothing and returns
            // uint.MaxValue.
            Assert.Equal(uint.MaxValue, Module1.InsertCStringAt(s, C("licence"), (uint)text.IndexOf("licence") + 1));

            Module1.AssignStringCopy(copy, s);
            Assert.True(Module1.CompareStrings(s, copy));
            Assert.True(Module1.CompareStringToCString(s, C(text)));

            // SubstrChecked erases after checking the offset; an offset past the end is refused.
            Module1.SubstrChecked(s, 0, 2);
            // Erasing two characters from offset 0 turns "short licence" into "ort licence".
            Assert.Equal(text.Substring(2), Module1.GetString(s));
            Assert.False(Module1.CompareStrings(s, copy));
            // The string is now two characters shorter, so offset text.Length lies past its end.
            Assert.Throws<ArgumentOutOfRangeException>(() => Module1.SubstrChecked(s, (uint)text.Length, 1));

            // Growing past the inline buffer moves the text to the heap; shrinking keeps it there.
            Module1.ResizeString(s, 20, (sbyte)'x');
            // Resizing to 20 pads with x or truncates: "ort licence" gains nine x, and the long
            // text is cut to "licence name well pa".
            Assert.Equal((text.Substring(2) + new string('x', 20)).Substring(0, 20), Module1.GetString(s));
            // Twenty characters no longer fit inline, so in both cases the data pointer moves away
            // from s.
            Assert.NotEqual((IntPtr)s, (IntPtr)Module1.GetStringData(s));
            Module1.DestroyString(s);
            Module1.DestroyString(copy);
            Assert.True(Module1.IsStringEmpty(s));
        }

        [Theory]
        [InlineData("seven!!")]
        [InlineData("eight or more wide")]
        public void WideStringIsAssignedFoundAndGrown(string text)
        {
            std.StringBuffer* w = New<std.StringBuffer>(24);
            Module1.ResetStringEmpty(w);
            fixed (char* p = text)
                Module1.AssignWideString(w, p);
            Assert.Equal(text, Module1.wGetString(w));
            // Wide strings keep fewer than 8 characters inline: "seven!!" (7) fits, so its data is
            // at w itself.
            Assert.Equal(text.Length < 8, Module1.GetWCStringData(w) == (char*)w);
            // The first 'e' in "seven!!" is at 1; a character that is not present gives
            // uint.MaxValue.
            Assert.Equal((uint)text.IndexOf('e'), Module1.FindCharAt(w, 'e', 0));
            Assert.Equal(uint.MaxValue, Module1.FindCharAt(w, 'z', 0));

            Module1.AppendCharacter(w, '?');
            Assert.Equal(text + "?", Module1.wGetString(w));
            // The appended '?' makes "seven!!" eight characters long, which moves it to the heap;
            // the longer text was already there.
            Assert.NotEqual((IntPtr)w, (IntPtr)Module1.GetWCStringData(w));
            Module1.DestroyWideString(w);
            Assert.True(Module1.IsEmptyStringBuffer(w));
        }

        [Fact]
        public void SharedCountIsReleasedToZeroOnce()
        {
            int disposed = 0, destroyed = 0;
            // A hand-built control block in boost's sp_counted_base order: word 0 points at a
            // vtable whose slots 1 and 2 are the dispose and destroy hooks, word 1 is the use
            // count and word 2 the weak count.
            uint* vtable = New<uint>(12);
            vtable[1] = Module1.ToNativeCode(new Action<IntPtr>(pi => disposed++));
            vtable[2] = Module1.ToNativeCode(new Action<IntPtr>(pi => destroyed++));
            uint* count = New<uint>(12);
            count[0] = (uint)vtable;
            count[1] = 2;
            count[2] = 1;
            boost.detail.shared_count* first = New<boost.detail.shared_count>(4), second = New<boost.detail.shared_count>(4);
            first->pi_ = second->pi_ = (boost.detail.sp_counted_base*)count;

            // Two handles share one block with a use count of 2, so the first release only drops
            // it to 1 and calls neither hook.
            Module1.ReleaseSharedCount(first);
            Assert.Equal((1u, 0, 0), (count[1], disposed, destroyed));
            // The last release takes the use count to 0, which disposes, then drops the weak count
            // from 1 to 0, which destroys.
            Module1.ReleaseSharedCount(second);
            Assert.Equal((0u, 1, 1), (count[1], disposed, destroyed));

            // An empty handle has nothing to release.
            Module1.InitSharedCount(second);
            Module1.ReleaseSharedCount(second);
            Assert.Equal((1, 1), (disposed, destroyed));
        }

        // eqa is the licence vector's insert on a full buffer: half as much room again, the new licence copied in
        // at its place, the others moved across with their texts.
        [Fact]
        public void LicenceVectorGrowsPastItsCapacity()
        {
            // The vector's three words are first, last and end of storage, and each FNELicense
            // takes 88 bytes.
            std.ActivatedLicenseSet* set = New<std.ActivatedLicenseSet>(12);
            Module1.InitEmptyVector(set);
            uint* words = (uint*)set;
            FNELicense* license = New<FNELicense>(88);
            Module1.ResetBasicStringEmpty(Module1.GetLicenseName(license));
            Module1.ResetBasicStringEmpty(Module1.GetLicenseDescription(license));
            for (int i = 0; i < 5; i++)
            {
                Module1.AssignCStringToBasicString(Module1.GetLicenseName(license), C("feature number " + i));
                *((byte*)license + 48) = (byte)(i % 2);
                // Every insert goes at the end except i == 3, which goes at the front: 0, 1, 2,
                // then 3 ahead of them, then 4, giving 3, 0, 1, 2, 4.
                FNELicense* added = Module1.eqa(set, (int)(i == 3 ? words[0] : words[1]), license);
                Assert.True(Module1.LicensesEqual(added, license));
            }

            Assert.Equal(5u, Module1.GetContainerElementCount(set));
            // Growing a full buffer by half, but by at least one slot, gives capacities 1, 2, 3, 4
            // and 6 over the five inserts.
            Assert.Equal(6u, (words[2] - words[0]) / 88);
            int[] order = { 3, 0, 1, 2, 4 };
            for (int i = 0; i < 5; i++)
            {
                FNELicense* element = (FNELicense*)(words[0] + 88 * (uint)i);
                Assert.Equal("feature number " + order[i], Module1.GetString(Module1.GetLicenseName(element)));
                Assert.Equal(order[i] % 2 == 1, Module1.IsLicenseActivated(element));
            }

            // The source licence's name is freed separately; ClearContainer frees the stored
            // copies and zeroes all three vector words.
            Module1.DestroyString(Module1.GetLicenseName(license));
            Module1.ClearContainer(set);
            Assert.Equal(0u, words[0] | words[1] | words[2]);
        }

        // A vector of 8-byte elements is three 4-byte words: first, last, end of storage; its count is last less first.
        [Fact]
        public void VectorCountLeavesTheSpareCapacityOut()
        {
            int* vector = New<int>(12), storage = New<int>(64);
            vector[0] = (int)storage;
            vector[1] = (int)(storage + 6);
            vector[2] = (int)(storage + 16);
            // Last minus first is 24 bytes, or three 8-byte elements; the five spare slots up to
            // the 64-byte end of storage are not counted.
            Assert.Equal(3u, Module1.GetElementCount((std.aft*)vector));
            Assert.Equal(3u, Module1.VectorCount((std.VectorBase*)vector));
        }

        // A ProgInfo starts with a vector of 4-byte pointers to (product, level) pairs; the pair found is kept at +12/+16.
        [Fact]
        public void ProgInfoProductListIsWalkedInOrder()
        {
            // Four (product, level) pairs stored directly as ints; the vector's first word points
            // at the list, and its last and end words both point just past the final pair.
            int[] pairs = { (int)ProdCode.Prod31, 2, (int)ProdCode.Prod24, 1, (int)ProdCode.Prod31, 1, (int)ProdCode.Prod27, 5 };
            int* info = New<int>(20), list = New<int>(32);
            for (int i = 0; i < pairs.Length; i++)
                list[i] = pairs[i];
            info[0] = (int)list;
            info[1] = info[2] = (int)(list + pairs.Length);

            // The pairs are walked in order, and the first one accepted for Prod31 level 1, Prod24
            // level 1, is left in words 3 and 4.
            Assert.True(Module1.IsValidatedBy((ProgInfo*)info, ProdCode.Prod31, (LevCode)1));
            Assert.Equal(((int)ProdCode.Prod24, 1), (info[3], info[4]));
            // No pair is accepted for level 3, so the call fails.
            Assert.False(Module1.IsValidatedBy((ProgInfo*)info, ProdCode.Prod31, (LevCode)3));
            // The test expects LoadValidProducts to leave the last pair, Prod27 level 5, in words
            // 3 and 4.
            Module1.LoadValidProducts((ProgInfo*)info);
            Assert.Equal(((int)ProdCode.Prod27, 5), (info[3], info[4]));
        }

        [Fact]
        public void BitQueueKeepsBitsInOrderAcrossBlocks()
        {
            ax.BitQueue* queue = New<ax.BitQueue>(20);
            Module1.InitBitQueue(queue);
            // Bits are queued lowest first: 0xB5 becomes 1,0,1,0,1,1,0,1, and the low five bits of
            // 0x0F become 1,1,1,1,0, for 21 bits in all.
            Module1.PushBits(queue, 0xB5, 8);
            Module1.PushBits(queue, 0x3C, 8);
            Module1.PushBits(queue, 0x0F, 5);
            Assert.Equal(21u, *Module1.GetSizeRef((std.akg*)queue));

            std.akh* at = New<std.akh>(8);
            Module1.MakeDequeIterator((std.akg*)queue, at);
            int[] expected = { 1, 0, 1, 0, 1, 1, 0, 1, 0, 0, 1, 1, 1, 1, 0, 0, 1, 1, 1, 1, 0 };
            // The iterator's second word is its bit position and is stepped by hand; each bit
            // reads back as a byte holding 0 or 1.
            for (int i = 0; i < expected.Length; i++, ((uint*)at)[1]++)
                Assert.Equal(expected[i], *Module1.GetBytePointerFromIter(at));

            Module1.ResetBitQueue(queue);
            Assert.True(Module1.IsContainerEmpty((std.akg*)queue));
        }
    }
}
