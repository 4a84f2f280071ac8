/*
 * Checks the EvleLia paper-type picker and the ucHideObj placeholder. The picker's first child is
 * a drop-down of 14 entries. Choosing an entry raises PaperTypeSelectedIndexChanged with the
 * picker as sender and the chosen size, and the picker's own PaperType follows the choice.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AlvaFen;
using Xunit;

// Windows Forms controls are made on one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class ControlsTests
    {
        [Fact]
        public void EvleLiaTellsSubscribersThePaperTypeChosen()
        {
            using (EvleLia picker = new EvleLia())
            {
                // Before any choice the picker reports None.
                Assert.Equal(EvleLia.PaperTypeVal.None, picker.PaperType.name);
                List<PaperTypeSelectedIndexChangedEventArgs> changes = new List<PaperTypeSelectedIndexChangedEventArgs>();
                picker.PaperTypeSelectedIndexChanged += (sender, e) =>
                {
                    Assert.Same(picker, sender);
                    changes.Add(e);
                };
                // The drop-down is found by position, so the test expects it to be the first
                // child.
                ComboBox dropDown = (ComboBox)picker.Controls[0];
                Assert.Equal(14, dropDown.Items.Count);

                // Selecting by the entry's text fires the event once, and its description is that
                // same text.
                dropDown.SelectedItem = "A4 8.27\"x11.69\"";
                Assert.Single(changes);
                Assert.Equal(EvleLia.PaperTypeVal.A4, changes[0].PaperType.name);
                Assert.Equal(8.27, changes[0].PaperType.inchWidth);
                Assert.Equal(11.69, changes[0].PaperType.inchHeight);
                Assert.Equal("A4 8.27\"x11.69\"", changes[0].PaperType.description);
                Assert.Equal(EvleLia.PaperTypeVal.A4, picker.PaperType.name);

                dropDown.SelectedItem = "None";
                Assert.Equal(2, changes.Count);
                Assert.Equal(EvleLia.PaperTypeVal.None, changes[1].PaperType.name);
                // None reports 1 by 1 inch rather than zero.
                Assert.Equal(1, changes[1].PaperType.inchWidth);
                Assert.Equal(1, changes[1].PaperType.inchHeight);
            }
        }

        [Fact]
        public void EvleLiaDropDownFollowsTheControlsWidth()
        {
            using (EvleLia picker = new EvleLia())
            {
                picker.Size = new Size(300, 22);
                // Resizing the picker gives the drop-down the same width.
                Assert.Equal(300, picker.Controls[0].Width);
            }
        }

        [Fact]
        public void HideObjIsAnEmptyPlaceholder()
        {
            using (ucHideObj placeholder = new ucHideObj())
            {
                Assert.Empty(placeholder.Controls);
            }
        }
    }
}
