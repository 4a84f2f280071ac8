/*
 * Drives ObEyListView inside a shown form, with a fresh temporary folder for each test that
 * Dispose removes along with the form. Picture writes a 20 by 20 image of one colour. Thumbnail
 * reads the middle pixel of a row's thumbnail so rows can be told apart by colour. Raise fires
 * Click and DoubleClick without a mouse. The tests cover columns and rows, sorting and clearing,
 * thumbnails and their in-place replacement, the selection events, and filling the list from a
 * folder by file type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AlvaFen;
using Xunit;

namespace Tests
{
    public class ObEyListViewTests : IDisposable
    {
        /// <summary>
        /// The GUID in the name keeps each test's folder apart, since xUnit builds a new instance
        /// for every test.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "ObEyListViewTests-" + Guid.NewGuid().ToString("N"));
        private readonly Form form = new Form();
        private readonly ObEyListView list = new ObEyListView();

        public ObEyListViewTests()
        {
            Directory.CreateDirectory(folder);
            form.Controls.Add(list);
            // Showing the form creates the window handles, so the list behaves as it would on
            // screen.
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            Directory.Delete(folder, true);
        }

        private string Picture(string name, Color color, ImageFormat format)
        {
            string file = Path.Combine(folder, name);
            using (Bitmap bitmap = new Bitmap(20, 20))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(color);
                }
                // Saving over an existing name replaces the file; the replacement test relies on
                // this.
                bitmap.Save(file, format);
            }
            return file;
        }

        // The colour at the middle of a row's thumbnail.
        private static Color Thumbnail(ListViewItem row)
        {
            using (Bitmap image = (Bitmap)row.ImageList.Images[row.ImageIndex])
            {
                return image.GetPixel(image.Width / 2, image.Height / 2);
            }
        }

        private static void Raise(Control control, string onEvent)
        {
            // OnClick and OnDoubleClick are protected members of Control, hence the reflection;
            // the inner ListView then raises its events as if clicked.
            typeof(Control).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void RowsAreAddedSortedAndCleared()
        {
            ListView inner = (ListView)list.Controls[0];
            list.lsvObEyView = View.Details;
            list.lsvObEyMultiSelect = false;
            list.AddHeader("Name", 100);
            list.AddHeader("Size", 50);
            // The third text has no column of its own, and the test expects it to be dropped, so
            // row b has two sub-items.
            list.AddItemNsub(new List<string> { "b", "2", "ignored" }, -1);
            list.AddItemNsub(new List<string> { "a", "1" }, -1);
            Assert.Equal(2, list.GetLsvCount());
            Assert.Equal("Size", inner.Columns[1].Text);
            Assert.Equal(50, inner.Columns[1].Width);
            Assert.Equal("2", list.lsvFind("b").SubItems[1].Text);
            Assert.Equal(2, list.lsvFind("b").SubItems.Count);
            Assert.False(inner.MultiSelect);

            // Setting Sorting reorders the rows already present, so a, which was added second,
            // comes first.
            list.Sorting = SortOrder.Ascending;
            Assert.Equal("a", inner.Items[0].Text);

            list.LsvClear();
            Assert.Equal(0, list.GetLsvCount());
            // An empty list is 150 pixels high; the thumbnail test starts from this, and two
            // pictures give 150 + 2 × 150 = 450.
            Assert.Equal(150, list.Height);
        }

        [Fact]
        public void ThumbnailsAreAddedAndReplacedInPlace()
        {
            string red = Picture("red.png", Color.Red, ImageFormat.Png);
            string green = Picture("green.png", Color.Lime, ImageFormat.Png);
            list.LsvClear();
            // Each row names its thumbnail by its position among the added images, 0 and then 1.
            list.AddImage(red);
            list.AddItemNsub(new List<string> { red }, 0);
            list.AddImage(green);
            list.AddItemNsub(new List<string> { green }, 1);
            // Each thumbnail grows the control, and the inner list with it, by 150 pixels.
            Assert.Equal(450, list.Height);
            Assert.Equal(450, list.Controls[0].Height);
            Assert.Equal(Color.Red.ToArgb(), Thumbnail(list.lsvFind(red)).ToArgb());

            // The file is rewritten in blue under the same name. The row is found by its text, the
            // path, and only that thumbnail changes, so the green one stays.
            Picture("red.png", Color.Blue, ImageFormat.Png);
            list.ReplaceImageFromFind(red);
            Assert.Equal(Color.Blue.ToArgb(), Thumbnail(list.lsvFind(red)).ToArgb());
            Assert.Equal(Color.Lime.ToArgb(), Thumbnail(list.lsvFind(green)).ToArgb());
        }

        [Fact]
        public void SelectionReachesSubscribersWithTheSelectedRows()
        {
            ListView inner = (ListView)list.Controls[0];
            list.lsvObEyMultiSelect = true;
            foreach (string text in new[] { "zero", "one", "two" })
            {
                list.AddItemNsub(new List<string> { text }, -1);
            }
            int indexChanges = 0, itemChanges = 0, clicks = 0;
            lsvDoubleClickedEventArgs doubleClick = null;
            object doubleClickSender = null;
            list.lsvSelectedIndexChangedEvent += (sender, e) => indexChanges++;
            list.lsvItemSelectionChangeEvent += (sender, e) => itemChanges++;
            list.lsvClickedEvent += (sender, e) => clicks++;
            list.lsvDoubleClickedEvent += (sender, e) =>
            {
                doubleClickSender = sender;
                doubleClick = e;
            };

            // Two rows are selected one at a time. ItemSelectionChanged fires once for each, while
            // SelectedIndexChanged may fire more often, so only a positive count is checked.
            inner.Items[0].Selected = true;
            inner.Items[2].Selected = true;
            Assert.True(indexChanges > 0);
            Assert.Equal(2, itemChanges);
            List<ObEyListView.ListViewSelect> selected = list.GetSelectLsvCollection();
            Assert.Equal(new[] { 0, 2 }, selected.ConvertAll(s => s.Index));
            Assert.Equal("two", selected[1].LsvItem.Text);

            Raise(inner, "OnClick");
            // The double click reports the wrapper control as sender, not the inner list, along
            // with the rows selected at that moment.
            Raise(inner, "OnDoubleClick");
            Assert.Equal(1, clicks);
            Assert.Same(list, doubleClickSender);
            Assert.Equal(new[] { "zero", "two" }, doubleClick.SelectLsvCollection.ConvertAll(s => s.LsvItem.Text));

            // Lists handed out earlier keep their rows when the selection changes.
            inner.Items[1].Selected = true;
            Assert.Equal(2, selected.Count);
        }

        [Fact]
        public void AddFolderAddsTheFilesOfTheChosenTypes()
        {
            string a = Picture("a.jpg", Color.Red, ImageFormat.Jpeg);
            // The upper-case extension checks that type matching ignores case; data.dat matches
            // neither chosen type.
            string b = Picture("b.JPG", Color.Blue, ImageFormat.Jpeg);
            string c = Picture("c.png", Color.Lime, ImageFormat.Png);
            string notes = Path.Combine(folder, "notes.txt");
            File.WriteAllText(notes, "notes");
            File.WriteAllText(Path.Combine(folder, "data.dat"), "data");

            list.Path = folder;
            list.ImgFileType = new List<ObEyListView.ImageFileType> { ObEyListView.ImageFileType.JPG };
            list.DocFileType = new List<ObEyListView.DocumentFileType> { ObEyListView.DocumentFileType.Txt };
            // a.jpg, b.JPG and notes.txt give three rows, and the text file's row has no image,
            // index -1.
            list.AddFolder();
            Assert.Equal(3, list.GetLsvCount());
            // JPEG is lossy, so the test checks that a channel is above 200 rather than an exact
            // colour.
            Assert.True(Thumbnail(list.lsvFind(a)).R > 200);
            Assert.True(Thumbnail(list.lsvFind(b)).B > 200);
            Assert.Equal(-1, list.lsvFind(notes).ImageIndex);

            // AddFile adds the named file whatever the type lists hold: c.png is not in
            // ImgFileType, yet it still gets a thumbnail.
            list.FullPathFile = c;
            list.AddFile();
            Assert.Equal(4, list.GetLsvCount());
            Assert.Equal(Color.Lime.ToArgb(), Thumbnail(list.lsvFind(c)).ToArgb());
        }

        [Fact]
        public void AddFolderTakesNoTypeFromAnUnsetList()
        {
            Picture("a.jpg", Color.Red, ImageFormat.Jpeg);
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "notes");
            list.Path = folder;
            list.ImgFileType = new List<ObEyListView.ImageFileType> { ObEyListView.ImageFileType.JPG };
            // DocFileType is never set, and the text file is expected to be left out, leaving only
            // a.jpg.
            list.AddFolder();
            Assert.Equal(1, list.GetLsvCount());
        }
    }
}
