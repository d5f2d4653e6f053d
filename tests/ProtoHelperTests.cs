/*
 * Checks that ProtoHelper turns a protobuf contract into bytes and back, and that MemCopy makes a
 * deep copy.
 */
using System.Collections.Generic;
using mj.modular;
using ProtoBuf;
using Xunit;

public class ProtoHelperTests
{
    [ProtoContract]
    public class Item
    {
        [ProtoMember(1)]
        public int Id;

        [ProtoMember(2)]
        public string Name;

        /// <summary>
        /// Starts as an empty list, so adding to the copy shows whether the list is shared.
        /// </summary>
        [ProtoMember(3)]
        public List<int> Counts = new List<int>();
    }

    [Fact]
    public void ObjectsGoToBytesBackAndIntoDeepCopies()
    {
        Item item = new Item { Id = 7, Name = "sword", Counts = { 1, 2 } };
        Item back = ProtoHelper.Deserialize<Item>(ProtoHelper.Serialize(item));
        Assert.Equal(7, back.Id);
        Assert.Equal("sword", back.Name);

        Item copy = ProtoHelper.MemCopy(item);
        // Adding to the copy leaves the original at 1, 2, so the list was copied, not shared.
        copy.Counts.Add(3);
        Assert.Equal(new List<int> { 1, 2 }, item.Counts);
        Assert.Equal(new List<int> { 1, 2, 3 }, copy.Counts);
    }
}
