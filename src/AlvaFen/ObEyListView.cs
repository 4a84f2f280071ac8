/*
 * Lists files as rows of a WinForms ListView and gives image files a 50 by 80 thumbnail. A caller
 * either sets FullPathFile and calls AddFile for one file, or sets Path, ImgFileType and
 * DocFileType and calls AddFolder, which sends each matching file through AddFile. Image files go
 * through AddImage, which also makes the control 150 pixels taller for each thumbnail, and
 * LsvClear empties the rows and thumbnails and sets the height back to 150. The inner list is
 * resized with the control, and its selection, click and double-click events are raised again as
 * this control's own events.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;

namespace AlvaFen
{
    /// <summary>
    /// Scrolling is off on the inner list, so the control's own height has to grow for more
    /// thumbnails to show.
    /// </summary>
    public class ObEyListView : UserControl
    {
        private IContainer components;
        private ListView lsvObEy;
        private ImageList imgListSmall;
        private ImageList imgListLarge;
        private ToolTip toolTipListView;
        /// <summary>
        /// The image lists and the tooltip were created inside components, so disposing it releases
        /// them too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Thumbnails are stored at 50 by 80, the same size AddImage and ReplaceImage ask
        /// GetThumbnailImage for, so the list does not rescale them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lsvObEy = new System.Windows.Forms.ListView();
            this.imgListSmall = new System.Windows.Forms.ImageList(this.components);
            this.imgListLarge = new System.Windows.Forms.ImageList(this.components);
            this.toolTipListView = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // lsvObEy
            this.lsvObEy.FullRowSelect = true;
            this.lsvObEy.GridLines = true;
            this.lsvObEy.Location = new System.Drawing.Point(0, 0);
            this.lsvObEy.Name = "lsvObEy";
            this.lsvObEy.Scrollable = false;
            this.lsvObEy.Size = new System.Drawing.Size(137, 61);
            this.lsvObEy.TabIndex = 0;
            this.lsvObEy.TileSize = new System.Drawing.Size(168, 34);
            this.toolTipListView.SetToolTip(this.lsvObEy, "Double click to modify.");
            this.lsvObEy.UseCompatibleStateImageBehavior = false;
            this.lsvObEy.DoubleClick += new System.EventHandler(this.lsvObEy_DoubleClick);
            this.lsvObEy.SelectedIndexChanged += new System.EventHandler(this.lsvObEy_SelectedIndexChanged);
            this.lsvObEy.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lsvObEy_ItemSelectionChanged);
            this.lsvObEy.Click += new System.EventHandler(this.lsvObEy_Click);
            // imgListSmall
            this.imgListSmall.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imgListSmall.ImageSize = new System.Drawing.Size(16, 16);
            this.imgListSmall.TransparentColor = System.Drawing.Color.Transparent;
            // imgListLarge
            this.imgListLarge.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imgListLarge.ImageSize = new System.Drawing.Size(50, 80);
            this.imgListLarge.TransparentColor = System.Drawing.Color.Transparent;
            // ObEyListView
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lsvObEy);
            this.Name = "ObEyListView";
            this.Size = new System.Drawing.Size(138, 62);
            this.Resize += new System.EventHandler(this.ObEyListView_Resize);
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Click and ItemSelectionChanged pass on the inner ListView as sender, while
        /// SelectedIndexChanged and DoubleClick pass this control.
        /// </summary>
        public delegate void lsvSelecedIndexChangedEventHandler(object sender, lsvSelectedIndexChangedEventArgs e);
        public event lsvSelecedIndexChangedEventHandler lsvSelectedIndexChangedEvent;
        public delegate void lsvItemSelectionChangedEventHandler(object sender, ListViewItemSelectionChangedEventArgs e);
        public event lsvItemSelectionChangedEventHandler lsvItemSelectionChangeEvent;
        public delegate void lsvClickedEventHandler(object sender, EventArgs e);
        public event lsvClickedEventHandler lsvClickedEvent;
        public delegate void lsvDoubleClickedEventHandler(object sender, lsvDoubleClickedEventArgs e);
        public event lsvDoubleClickedEventHandler lsvDoubleClickedEvent;
        /// <summary>
        /// Taken again from the inner list on each selection change and on each
        /// GetSelectLsvCollection call.
        /// </summary>
        private ListView.SelectedListViewItemCollection lsvSelItemCollection;

        public SortOrder Sorting
        {
            get
            {
                return lsvObEy.Sorting;
            }
            set
            {
                lsvObEy.Sorting = value;
                // Refresh redraws the list so the new order shows at once.
                lsvObEy.Refresh();
            }
        }

        private List<ListViewSelect> lsvSelectVal;
        private string _fullPathfile;
        private string _path;
        /// <summary>
        /// Extensions that AddFolder accepts. Names are compared without regard to case, so
        /// photo.Png matches PNG.
        /// </summary>
        private List<ImageFileType> _imgFileType;
        public List<ImageFileType> ImgFileType
        {
            get { return _imgFileType; }
            set { _imgFileType = value; }
        }
        private List<DocumentFileType> _docFileType;
        public List<DocumentFileType> DocFileType
        {
            get { return _docFileType; }
            set { _docFileType = value; }
        }
        /// <summary>
        /// Member names serve as file extensions, so Doc matches .doc and XML matches .xml.
        /// </summary>
        public enum DocumentFileType 
        {
            Doc,
            Docx,
            Txt,
            XML
        }
        public enum ImageFileType
        {            
            JPG,
            TIFF,
            BMP,
            PNG,
            ICO
        }
        public string FullPathFile
        {
            get
            {
                return _fullPathfile; 
            }
            set
            {
                _fullPathfile = value;
            }
        }

        public string Path
        {
            get
            {
                return _path; 
            }
            set
            {
                _path = value;
            }
        }
        public System.Windows.Forms.View lsvObEyView
        {
            get 
            {
                return lsvObEy.View;
            }
            set 
            {
                lsvObEy.View = value;
            }
        }
        public bool lsvObEyMultiSelect
        {
            get
            {
                return lsvObEy.MultiSelect;
            }
            set
            {
                lsvObEy.MultiSelect = value;
            }
        }
        /// <summary>
        /// InitializeComponent makes the list one pixel smaller than the control in each direction,
        /// so this makes them equal before any Resize.
        /// </summary>
        public ObEyListView()
        {
            InitializeComponent();
            this.lsvObEy.Size = this.Size;
        }
        public void AddFile()
        {
            int imageIndex = -1;
            // Only image extensions get a thumbnail. A document is added as a text row with image
            // index -1, which shows no picture.
            if (HasExtension(_fullPathfile, Enum.GetNames(typeof(ImageFileType))))
            {
                int imageCount = imgListLarge.Images.Count;
                AddImage(_fullPathfile);
                // AddImage adds nothing for a file it cannot read, and the row then has no image.
                if (imgListLarge.Images.Count > imageCount)
                {
                    // For example, with 3 thumbnails already held, the new one sits at index 3.
                    imageIndex = imageCount;
                }
            }
            // The row's text is the full path, which lsvFind and ReplaceImageFromFind look up.
            lsvObEy.Items.Add(_fullPathfile, imageIndex);
        }
        public void AddFolder()
        {
            // A list left unset names no type.
            List<string> fileTypes = new List<string>();
            if (_imgFileType != null)
            {
                fileTypes.AddRange(_imgFileType.ConvertAll(t => t.ToString()));
            }
            if (_docFileType != null)
            {
                fileTypes.AddRange(_docFileType.ConvertAll(t => t.ToString()));
            }
            // GetFiles lists only the top folder, not its subfolders, and throws if Path is null
            // or does not exist.
            foreach (string file in Directory.GetFiles(_path))
            {
                if (HasExtension(file, fileTypes))
                {
                    // AddFile reads FullPathFile, so after the loop it holds the last file that
                    // was added.
                    FullPathFile = file;
                    AddFile();
                }
            }
        }
        /// <summary>
        /// TrimStart drops the leading dot, so a.PNG gives PNG, which equals the PNG name when case
        /// is ignored.
        /// </summary>
        private static bool HasExtension(string file, IEnumerable<string> fileTypes)
        {
            // Path is a member here, hence the full name.
            string extension = System.IO.Path.GetExtension(file).TrimStart('.');
            foreach (string fileType in fileTypes)
            {
                if (string.Equals(fileType, extension, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }
        public void LsvClear()
        {
            lsvObEy.Items.Clear();
            imgListLarge.Images.Clear();
            // 150 is the base height that AddImage adds 150 to for each thumbnail, so two images
            // give 450. Columns are kept.
            this.Height = 150;
        }
        /// <summary>
        /// Columns are added in call order: the first call makes the column for the item text and
        /// later calls make the sub-item columns.
        /// </summary>
        public void AddHeader(string colHeaderName, int colWidth)
        {
            int colHeaderCount = lsvObEy.Columns.Count;
            this.lsvObEy.Columns.Add(new System.Windows.Forms.ColumnHeader());
            this.lsvObEy.Columns[colHeaderCount].Text = colHeaderName;
            this.lsvObEy.Columns[colHeaderCount].Width = colWidth;
        }
        /// <summary>
        /// itemsNsub[0] is the row text and i its image index. Entries 1 up to the column count
        /// minus one fill the sub-items, so with 3 columns at least 3 strings are needed and any
        /// extras are ignored. A shorter list throws, shows a message box and adds no row.
        /// </summary>
        public void AddItemNsub(List<string> itemsNsub, int i)
        {
            try
            {
                int ii;
                int lsvColumnsCount = lsvObEy.Columns.Count;
                System.Windows.Forms.ListViewItem lsvItem = new System.Windows.Forms.ListViewItem(itemsNsub[0], i);
                for (ii = 1; ii < lsvColumnsCount; ii++)
                {
                    lsvItem.SubItems.Add(itemsNsub[ii]);
                }
                lsvObEy.Items.Add(lsvItem);
            }
            catch (Exception ex)
            {
                MessageBox.Show("AddItemNsub " + ex.ToString());
            }
        }
        /// <summary>
        /// The full image is loaded only to make the thumbnail and is disposed afterwards, because
        /// Image.FromFile keeps the file locked while the image exists. A failed load is shown in a
        /// message box and adds no thumbnail.
        /// </summary>
        public void AddImage(string pathFullName)
        {
            try
            {
                Image.GetThumbnailImageAbort LsvImageAbort = new Image.GetThumbnailImageAbort(AlvaFen.ObEyListView.AbortThumbGen);
                Image LsvImage = Image.FromFile(pathFullName);
                imgListLarge.Images.Add(LsvImage.GetThumbnailImage(50, 80,
                    LsvImageAbort, IntPtr.Zero));
                lsvObEy.LargeImageList = imgListLarge;
                this.Height = this.Height + 150;
                LsvImage.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show("ObEyListView AddImage " + ex.ToString());
            }
        }
        /// <summary>
        /// The path must be the text of a row. FindItemWithText returns the first row whose text
        /// starts with the key, or null when none does.
        /// </summary>
        public void ReplaceImageFromFind(string pathFullName)
        {
            ReplaceImage(lsvFind(pathFullName).ImageIndex, pathFullName);
        }
        /// <summary>
        /// The thumbnail callback never asks to stop, so each thumbnail is always made in full.
        /// </summary>
        public static bool AbortThumbGen()
        {
            return false;
        }
        /// <summary>
        /// Replacing in place keeps every row's image index valid, and the new thumbnail shows in
        /// every row that uses that index.
        /// </summary>
        public void ReplaceImage(int imgListIndex, string pathFullName)
        {
            Image.GetThumbnailImageAbort LsvImageAbort = new Image.GetThumbnailImageAbort(AlvaFen.ObEyListView.AbortThumbGen);
            Image LsvImage = Image.FromFile(pathFullName);
            try
            {
                imgListLarge.Images[imgListIndex] = 
                    LsvImage.GetThumbnailImage(50, 80, LsvImageAbort, IntPtr.Zero);
            }
            finally
            {
                // Released even when the index is out of range, so the file is not left locked.
                LsvImage.Dispose();
            }
        }
        public ListViewItem lsvFind(string key)
        {
            return lsvObEy.FindItemWithText(key);
        }
        /// <summary>
        /// Holds one selected row: its position in the list and the item itself.
        /// </summary>
        public struct ListViewSelect
        {
            private int _index;
            public int Index
            {
                get { return _index; }
                set { _index = value; }
            }
            
            private ListViewItem _lsvItem;
            public ListViewItem LsvItem
            {
                get { return _lsvItem; }
                set { _lsvItem = value; }
            }

            public void GetListViewSelect(int index, ListViewItem lsvItem)
            {
                Index = index;
                LsvItem = lsvItem;
            }
        }
        /// <summary>
        /// ListViewSelect is a struct, so each Add stores a copy and reusing lsvSel does not make
        /// entries share data. For example, with rows 2 and 5 selected, it holds entries with Index
        /// 2 and 5. A new list is built on each call.
        /// </summary>
        public List<ListViewSelect> GetSelectLsvCollection()
        {
            ListViewSelect lsvSel = new ListViewSelect();
            lsvSelectVal = new List<ListViewSelect>();
            this.lsvSelItemCollection = lsvObEy.SelectedItems;
            foreach (ListViewItem lsvItem in lsvSelItemCollection)
            {
                lsvSel.Index = lsvItem.Index;
                lsvSel.LsvItem = lsvItem;
                lsvSelectVal.Add(lsvSel);
            }
            return lsvSelectVal;
        }
        public int GetLsvCount()
        {
            return lsvObEy.Items.Count;
        }
        /// <summary>
        /// Keeps the inner list filling the control, including after AddImage and LsvClear change
        /// the height.
        /// </summary>
        private void ObEyListView_Resize(object sender, EventArgs e)
        {
            this.lsvObEy.Size = this.Size;
        }
        /// <summary>
        /// Each handler raises its event only when someone has subscribed, because invoking a null
        /// event would throw.
        /// </summary>
        private void lsvObEy_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.lsvSelItemCollection = lsvObEy.SelectedItems;
            if (lsvSelectedIndexChangedEvent != null)
            {
                this.lsvSelectedIndexChangedEvent(this, new lsvSelectedIndexChangedEventArgs());
            }
        }
        private void lsvObEy_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (lsvItemSelectionChangeEvent != null)
            {
                lsvItemSelectionChangeEvent(sender, e);
            }
        }
        private void lsvObEy_Click(object sender, EventArgs e)
        {
            if(lsvClickedEvent != null)
            {
                lsvClickedEvent(sender, e);
            }
        }
        private void lsvObEy_DoubleClick(object sender, EventArgs e)
        {
            if (lsvDoubleClickedEvent != null)
            {
                // Subscribers get a new copy of the selection, taken at the moment of the double
                // click.
                this.lsvDoubleClickedEvent(this, new lsvDoubleClickedEventArgs(this.GetSelectLsvCollection()));
            }
        }
    }
}
