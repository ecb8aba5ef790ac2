/*
 * Checks the copy helpers on the test entities. CloneTo copies matching properties into another
 * type, while CopyTo, MergeTo and EFExtension.UpdateAttribute are expected to fill only empty
 * destination values and to handle the [Include] item list and the [Replace] remark each in its
 * own way. Every case builds a fresh source through Source(), so no assertion sees changes made by
 * another.
 */
using System.Collections.Generic;
using Xunit;

namespace SeldeRia.Utilities.Tests
{
    public class CopyTests
    {
        /// <summary>
        /// The item_code setter here is internal rather than public, and CloneTo is still expected
        /// to fill it.
        /// </summary>
        private class code_view
        {
            public string item_code { get; internal set; }
        }

        /// <summary>
        /// The source holds items keyed 1 and 2. Item 1 has a rank, so copying of rank can be seen,
        /// and remark is set so the test can show that it does not reach the destination.
        /// </summary>
        private static category Source() => new category
        {
            category_code = "C1",
            category_name_th = "source",
            remark = "not copied",
            items = new List<item> { new item { item_id = 1, item_name = "from source", rank = 3 }, new item { item_id = 2, item_name = "other" } }
        };

        [Fact]
        public void CloneToCopiesEveryAssignableProperty()
        {
            var view = new item_view();
            new item { item_id = 7, item_code = "X", item_name = "n" }.CloneTo(view);
            Assert.Equal((7, "X"), (view.item_id, view.item_code));
            var code = new code_view();
            new item { item_code = "Y" }.CloneTo(code);
            Assert.Equal("Y", code.item_code);
        }

        [Fact]
        public void CopyToFillsOnlyEmptyValuesAndIncludedItemsMatchedByKey()
        {
            // The destination already has a code and an item 1 with a remark, and those are
            // expected to stay. Item 1 takes its name and rank from source item 1, matched by
            // item_id. Source item 2 has no match and is not added, and remark stays null.
            var destination = new category { category_code = "kept", items = new List<item> { new item { item_id = 1, remark = "kept" } } };
            Source().CopyTo(destination);
            Assert.Equal(("kept", "source"), (destination.category_code, destination.category_name_th));
            Assert.Equal(("from source", "kept", 3), (destination.items[0].item_name, destination.items[0].remark, destination.items[0].rank));
            Assert.Single(destination.items);
            Assert.Null(destination.remark);

            // A destination item with no item_id matches no source item, so it keeps its own name
            // and gets no rank. The empty category code is still filled from the source.
            var added = new category { items = new List<item> { new item { item_name = "new" } } };
            Source().CopyTo(added);
            Assert.Equal(("C1", "new", null), (added.category_code, added.items[0].item_name, added.items[0].rank));
        }

        [Fact]
        public void MergeToAndUpdateAttributeFillTheEmptyValues()
        {
            // After MergeTo, the keyless first item is expected to stay empty, and item 2 is
            // filled from source item 2, matched by key.
            var merged = new category { items = new List<item> { new item(), new item { item_id = 2 } } };
            Source().MergeTo(merged);
            Assert.Equal(("C1", null, "other"), (merged.category_code, merged.items[0].item_name, merged.items[1].item_name));

            // UpdateAttribute is expected to keep the category name already set and fill the empty
            // code. Item 1 is filled from its matching source item, and the keyless item stays
            // empty.
            var update = new category { category_name_th = "new", items = new List<item> { new item { item_id = 1 }, new item() } };
            EFExtension.UpdateAttribute(update, Source());
            Assert.Equal(("C1", "new", "from source", null), (update.category_code, update.category_name_th, update.items[0].item_name, update.items[1].item_name));
        }
    }
}
