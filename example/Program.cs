using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AlvaFen;

namespace Example
{
    /// <summary>
    /// Shows the image files of the folder named on the command line under a paper-type picker,
    /// and writes to the console the paper type chosen and the text of each row double-clicked.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Form form = new Form();
            form.Text = "Example";
            form.Size = new System.Drawing.Size(640, 480);
            form.AutoScroll = true;

            EvleLia paperType = new EvleLia();
            paperType.Width = 300;
            paperType.PaperTypeSelectedIndexChanged += (sender, e) =>
                Console.WriteLine("Paper type: " + e.PaperType.description + " (" + e.PaperType.inchWidth + " x " + e.PaperType.inchHeight + " in)");

            ObEyListView pictures = new ObEyListView();
            pictures.Top = paperType.Height;
            pictures.Width = 600;
            pictures.lsvObEyView = View.LargeIcon;
            pictures.lsvDoubleClickedEvent += (sender, e) =>
            {
                foreach (ObEyListView.ListViewSelect row in e.SelectLsvCollection)
                {
                    Console.WriteLine("Double-clicked: " + row.LsvItem.Text);
                }
            };

            form.Controls.Add(paperType);
            form.Controls.Add(pictures);
            // Focus on the picker keeps the form from scrolling past it to the list.
            form.ActiveControl = paperType;
            pictures.LsvClear();
            pictures.Path = args.Length > 0 ? args[0] : Environment.CurrentDirectory;
            pictures.ImgFileType = new List<ObEyListView.ImageFileType>((ObEyListView.ImageFileType[])Enum.GetValues(typeof(ObEyListView.ImageFileType)));
            pictures.AddFolder();
            Console.WriteLine(pictures.GetLsvCount() + " pictures in " + pictures.Path);
            Application.Run(form);
        }
    }
}
