/*
 * Checks the native-backed MetadataTableList and MetadataResourceList collections against the
 * behaviour of a List<T>: filling, reading, range edits, argument checks, enumeration and
 * capacity. Five MetadataTable wrappers are created once per test instance, and Abc() and Others()
 * build fresh native lists from them. Letters() turns list contents back into a short string by
 * matching each item's native address against those five wrappers. Every Theory case is then a
 * single string compare. Most tests dispose their list through using; NullListRaisesArgumentNull
 * disposes it explicitly so it can call members on the disposed list.
 */
using System;
using System.Text;
using librets;
using Xunit;

// The Metadata*List collections. The five lists share one native template and one C# shape,
// so the rules are tested through MetadataTableList.
public class MetadataListTests
{
    // Elements are not owned by the lists: the wrappers stay alive as fields while a test runs.
    readonly MetadataTable[] tables = { new MetadataTable(), new MetadataTable(), new MetadataTable(), new MetadataTable(), new MetadataTable() };

    /// <summary>
    /// Items are compared by native address, not by C# reference, so an item read back from a list
    /// matches the wrapper it was added from even if it is a different object.
    /// </summary>
    static IntPtr Ptr(MetadataElement e) => MetadataElement.getCPtr(e).Handle;

    // The items as letters: a, b, c are Abc()'s, x and y Others()', '-' is null.
    string Letters(Array items)
    {
        var s = new StringBuilder();
        foreach (MetadataTable t in items)
            s.Append(t == null ? '-' : "abcxy"[Array.FindIndex(tables, e => Ptr(e) == Ptr(t))]);
        return s.ToString();
    }

    // Read through the indexer: an enumerator stops at a null item.
    string Letters(MetadataTableList list)
    {
        // Count is read once up front, and the result holds one letter per index, so a null at
        // index 3 shows as "abc-".
        var items = new MetadataTable[list.Count];
        for (int i = 0; i < items.Length; i++)
            items[i] = list[i];
        return Letters(items);
    }

    /// <summary>
    /// Each call builds a new native list (a, b, c), so tests never share list state.
    /// </summary>
    MetadataTableList Abc() => new MetadataTableList(new[] { tables[0], tables[1], tables[2] });

    /// <summary>
    /// Gives x, y; it is used as the source list for InsertRange, AddRange and SetRange.
    /// </summary>
    MetadataTableList Others() => new MetadataTableList(new[] { tables[3], tables[4] });

    /// <summary>
    /// The resource list holds property, office, agent after Insert(1) places office between the
    /// other two. CopyTo(copy, 1) leaves slot 0 unwritten, so its null shows as IntPtr.Zero.
    /// </summary>
    [Fact]
    public void ResourceListIsFilledReadAndCopiedByACaller()
    {
        var property = new MetadataResource();
        var office = new MetadataResource();
        var agent = new MetadataResource();
        using (var resources = new MetadataResourceList(new[] { property }))
        {
            resources.Add(agent);
            resources.Insert(1, office);
            Assert.Equal(3, resources.Count);
            Assert.Equal(Ptr(agent), Ptr(resources[2]));
            Assert.Equal(MetadataElement.MetadataType.RESOURCE, resources[0].GetMetadataType());

            var seen = new MetadataResource[3];
            int n = 0;
            foreach (MetadataResource r in resources)
                seen[n++] = r;
            var copy = new MetadataResource[4];
            resources.CopyTo(copy, 1);
            Assert.Equal(new[] { Ptr(property), Ptr(office), Ptr(agent) }, Array.ConvertAll(seen, Ptr));
            Assert.Equal(new[] { IntPtr.Zero, Ptr(property), Ptr(office), Ptr(agent) }, Array.ConvertAll(copy, Ptr));

            resources.RemoveAt(1);
            resources.Clear();
            Assert.Equal(0, resources.Count);
        }
    }

    /// <summary>
    /// Each op string names one list call and its arguments. The result is checked as letters.
    /// InsertSelf(1) gives "aabcbc", which shows the source list is read as it stood before the
    /// insertion: a, then a b c, then b c. SetRange(1) overwrites b and c with x and y, giving
    /// "axy".
    /// </summary>
    [Theory]
    [InlineData("GetRange(1,2)", "bc")]
    [InlineData("GetRange(3,0)", "")]
    [InlineData("RemoveRange(0,2)", "c")]
    [InlineData("RemoveRange(3,0)", "abc")]
    [InlineData("Reverse", "cba")]
    [InlineData("Reverse(1,2)", "acb")]
    [InlineData("Insert(3)", "abc-")]
    [InlineData("InsertRange(1)", "axybc")]
    [InlineData("InsertRange(3)", "abcxy")]
    [InlineData("InsertSelf(1)", "aabcbc")]
    [InlineData("AddRange", "abcxy")]
    [InlineData("SetRange(1)", "axy")]
    [InlineData("SetRange(0)", "xyc")]
    [InlineData("SetItem(2)", "abx")]
    [InlineData("Repeat(2)", "bb")]
    [InlineData("Repeat(0)", "")]
    public void RangeOperationsGiveTheItemsInOrder(string op, string expected)
    {
        using (var list = Abc())
        {
            // Splitting "GetRange(1,2)" gives GetRange, 1, 2 and an empty tail. "Reverse" gives
            // only the name, which is why Reverse picks its overload from parts.Length.
            string[] parts = op.Split('(', ',', ')');
            // A missing argument reads as 0, so "AddRange" needs no parentheses.
            int Arg(int i) => parts.Length > i ? int.Parse(parts[i]) : 0;
            // Ops that change the list in place leave result pointing at list. GetRange and Repeat
            // replace it with a new list.
            MetadataTableList result = list;
            switch (parts[0])
            {
                case "GetRange": result = list.GetRange(Arg(1), Arg(2)); break;
                case "RemoveRange": list.RemoveRange(Arg(1), Arg(2)); break;
                case "Reverse":
                    if (parts.Length == 1) list.Reverse(); else list.Reverse(Arg(1), Arg(2));
                    break;
                case "Insert": list.Insert(Arg(1), null); break;
                case "InsertRange": list.InsertRange(Arg(1), Others()); break;
                case "InsertSelf": list.InsertRange(Arg(1), list); break;
                case "AddRange": list.AddRange(Others()); break;
                case "SetRange": list.SetRange(Arg(1), Others()); break;
                case "SetItem": list[Arg(1)] = tables[3]; break;
                case "Repeat": result = MetadataTableList.Repeat(tables[1], Arg(1)); break;
            }
            Assert.Equal(expected, Letters(result));
            // A new list from GetRange or Repeat must leave the source untouched.
            if (result != list)
                Assert.Equal("abc", Letters(list));
        }
    }

    /// <summary>
    /// Each bad call must throw the given exception type and leave a, b, c in place. Single
    /// out-of-range values raise ArgumentOutOfRangeException. An index and count that are each
    /// valid but together run past Count raise ArgumentException: GetRange(2,2) on three items
    /// reaches index 4. Insert(4) fails while Insert(3) appends, and SetRange(2) with two items
    /// overruns the end.
    /// </summary>
    [Theory]
    [InlineData("get", -1, 0, typeof(ArgumentOutOfRangeException))]
    [InlineData("get", 3, 0, typeof(ArgumentOutOfRangeException))]
    [InlineData("set", 3, 0, typeof(ArgumentOutOfRangeException))]
    [InlineData("Insert", 4, 0, typeof(ArgumentOutOfRangeException))]
    [InlineData("InsertRange", -1, 0, typeof(ArgumentOutOfRangeException))]
    [InlineData("RemoveAt", 3, 0, typeof(ArgumentOutOfRangeException))]
    [InlineData("GetRange", -1, 1, typeof(ArgumentOutOfRangeException))]
    [InlineData("GetRange", 0, -1, typeof(ArgumentOutOfRangeException))]
    [InlineData("GetRange", 2, 2, typeof(ArgumentException))]
    [InlineData("GetRange", 4, 0, typeof(ArgumentException))]
    [InlineData("RemoveRange", 1, 3, typeof(ArgumentException))]
    [InlineData("Reverse", 3, 1, typeof(ArgumentException))]
    [InlineData("SetRange", 2, 0, typeof(ArgumentOutOfRangeException))]
    [InlineData("Repeat", 0, -1, typeof(ArgumentOutOfRangeException))]
    [InlineData("new", 0, -1, typeof(ArgumentOutOfRangeException))]
    public void BadIndexOrRangeRaisesAndLeavesTheListAlone(string op, int index, int count, Type expected)
    {
        using (var list = Abc())
        {
            // The default arm covers "new": constructing with a negative capacity.
            Action call = op switch
            {
                "get" => () => _ = list[index],
                "set" => () => list[index] = tables[3],
                "Insert" => () => list.Insert(index, tables[3]),
                "InsertRange" => () => list.InsertRange(index, Others()),
                "RemoveAt" => () => list.RemoveAt(index),
                "GetRange" => () => list.GetRange(index, count),
                "RemoveRange" => () => list.RemoveRange(index, count),
                "Reverse" => () => list.Reverse(index, count),
                "SetRange" => () => list.SetRange(index, Others()),
                "Repeat" => () => MetadataTableList.Repeat(tables[0], count),
                _ => () => new MetadataTableList(count),
            };
            // Record.Exception returns null when nothing is thrown, so IsType also fails a call
            // that succeeds.
            Assert.IsType(expected, Record.Exception(call));
            Assert.Equal("abc", Letters(list));
        }
    }

    /// <summary>
    /// Null source lists raise ArgumentNullException before any change. After Dispose, members such
    /// as Count and Add also raise ArgumentNullException.
    /// </summary>
    [Fact]
    public void NullListRaisesArgumentNull()
    {
        var list = Abc();
        Assert.Throws<ArgumentNullException>(() => list.AddRange(null));
        Assert.Throws<ArgumentNullException>(() => list.InsertRange(0, null));
        Assert.Throws<ArgumentNullException>(() => list.SetRange(0, null));
        Assert.Equal("abc", Letters(list));
        list.Dispose();
        Assert.Throws<ArgumentNullException>(() => list.Count);
        Assert.Throws<ArgumentNullException>(() => list.Add(tables[0]));
    }

    /// <summary>
    /// Adding during foreach changes the size, so the next MoveNext returns false. The loop
    /// therefore runs once and appends only 'a'. Current before the first MoveNext, and Current or
    /// Reset after the size changed, raise InvalidOperationException.
    /// </summary>
    [Fact]
    public void EnumeratorStopsWhenTheSizeChanges()
    {
        using (var list = Abc())
        {
            int steps = 0;
            foreach (MetadataTable t in list)
            {
                steps++;
                list.Add(t);
            }
            Assert.Equal(1, steps);
            Assert.Equal("abca", Letters(list));

            var e = list.GetEnumerator();
            Assert.Throws<InvalidOperationException>(() => e.Current);
            Assert.True(e.MoveNext());
            list.RemoveAt(3);
            Assert.False(e.MoveNext());
            Assert.Throws<InvalidOperationException>(() => e.Current);
            Assert.Throws<InvalidOperationException>(() => e.Reset());
        }
    }

    // length -1 stands for a null array, -2 for a two-dimensional one.
    [Theory]
    [InlineData(0, 0, 3, 3, null)]
    [InlineData(1, 2, 2, 4, null)]
    [InlineData(0, 0, 0, -1, typeof(ArgumentNullException))]
    [InlineData(0, 0, 0, -2, typeof(ArgumentException))]
    [InlineData(-1, 0, 1, 3, typeof(ArgumentOutOfRangeException))]
    [InlineData(0, -1, 1, 3, typeof(ArgumentOutOfRangeException))]
    [InlineData(0, 0, -1, 3, typeof(ArgumentOutOfRangeException))]
    [InlineData(2, 0, 2, 3, typeof(ArgumentException))]
    [InlineData(0, 2, 2, 3, typeof(ArgumentException))]
    public void CopyToChecksEverythingBeforeWriting(int index, int arrayIndex, int count, int length, Type expected)
    {
        // In the passing cases the array shows arrayIndex dashes, then the copied letters, padded
        // with dashes to length. For example, (1, 2, 2, 4) gives "--bc". In the failing cases
        // nothing may be written, so an existing array stays all dashes.
        using (var list = Abc())
        {
            Array array = length == -1 ? null : length == -2 ? new MetadataTable[3, 1] : new MetadataTable[length];
            var error = Record.Exception(() => list.CopyTo(index, array, arrayIndex, count));
            if (expected == null)
                Assert.Equal((new string('-', arrayIndex) + "abc".Substring(index, count)).PadRight(length, '-'), Letters(array));
            else
            {
                Assert.IsType(expected, error);
                if (length >= 0)
                    Assert.Equal(new string('-', length), Letters(array));
            }
        }
    }

    /// <summary>
    /// A capacity below the current count of 3, or a negative one, is refused. Raising it to 20
    /// keeps the items. A list created with capacity 8 starts empty.
    /// </summary>
    [Fact]
    public void CapacityCannotGoBelowCount()
    {
        using (var list = Abc())
        using (var sized = new MetadataTableList(8))
        {
            Assert.Equal(0, sized.Count);
            Assert.True(sized.Capacity >= 8);
            Assert.Throws<ArgumentOutOfRangeException>(() => list.Capacity = 2);
            Assert.Throws<ArgumentOutOfRangeException>(() => list.Capacity = -1);
            list.Capacity = 20;
            Assert.True(list.Capacity >= 20);
            Assert.Equal("abc", Letters(list));
        }
    }
}
