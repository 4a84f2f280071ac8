using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
namespace AlvaFen
{
    public partial class EvleLia : UserControl
    {

        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器
        /// 修改此方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.cboPaperType = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // cboPaperType
            // 
            this.cboPaperType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPaperType.FormattingEnabled = true;
            this.cboPaperType.Items.AddRange(new object[] {
            "Max 10\"x14\"",
            "Legal 8\"x14\"",
            "Executive 7.25\"x10.5\"",
            "A5 5.83\"x8.27\"",
            "B5 7.17\"x10.12\"",
            "A4 8.27\"x11.69\"",
            "B4 10.12\"x14.33\"",
            "Envelope monarch 3.88\"x7.5\"",
            "Envelope COM10 4.13\"x9.5\"",
            "Envelope DL 4.33\"x8.66\"",
            "Envelope E5 6.38\"x9.02\"",
            "Card 3\"x5\"",
            "Letter 8.5\"x11\"",
            "None"});
            this.cboPaperType.Location = new System.Drawing.Point(0, 0);
            this.cboPaperType.Name = "cboPaperType";
            this.cboPaperType.Size = new System.Drawing.Size(153, 21);
            this.cboPaperType.TabIndex = 0;
            this.cboPaperType.SelectedIndexChanged += new System.EventHandler(this.cboPaperType_SelectedIndexChanged);
            // 
            // EvleLia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cboPaperType);
            this.Name = "EvleLia";
            this.Size = new System.Drawing.Size(153, 22);
            this.Resize += new System.EventHandler(this.EvleLia_Resize);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox cboPaperType;

        public delegate void PaperTypeSelectedIndexChangedEventHandler(object sender, PaperTypeSelectedIndexChangedEventArgs e);
        public event PaperTypeSelectedIndexChangedEventHandler PaperTypeSelectedIndexChanged;

        private paperType _paperType;

        public paperType PaperType
        {
            get { return _paperType; }
        }

        private paperType max;
        private paperType legal;
        private paperType executive;
        private paperType a5;
        private paperType b5;
        private paperType a4;
        private paperType b4;
        private paperType envelopeMonarch;
        private paperType envelopeCOM10;
        private paperType envelopeDL;
        private paperType envelopeE5;
        private paperType card;
        private paperType letter;
        private paperType none;

        public bool cboPaperTypeVisible
        {
            get { return cboPaperType.Visible; }
            set { cboPaperType.Visible = value; }
        }

        public bool cboPaperTypeEnabled
        {
            get { return cboPaperType.Enabled; }
            set { cboPaperType.Enabled = value; }
        }

        #region enum

        /// <summary>
        /// enum的說明
        /// </summary>
        public static String GetEnuDescription(Enum value)
        {
            // 获取枚举子段描述信息
            FieldInfo fi = value.GetType().GetField(value.ToString());
            DescriptionAttribute[] attributes =(DescriptionAttribute[])
            fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
            // 返回枚举子段的状态
            if (attributes.Length > 0)
                return attributes[0].Description;
            else
                return value.ToString();
        }


        public enum PaperTypeVal
        {
            [Description("Max 10\"x14\"")]
            Max,
            [Description("Legal 8\"x14\"")]
            Legal,
            [Description("Executive 7.25\"x10.5\"")]
            Executive,
            [Description("A5 5.83\"x8.27\"")]
            A5,
            [Description("B5 7.17\"x10.12\"")]
            B5,
            [Description("A4 8.27\"x11.69\"")]
            A4,
            [Description("B4 10.12\"x14.33\"")]
            B4,
            [Description("Envelope monarch 3.88\"x7.5\"")]
            EnvelopeMonarch,
            [Description("Envelope COM10 4.13\"x9.5\"")]
            EnvelopeCOM10,
            [Description("Envelope DL 4.33\"x8.66\"")]
            EnvelopeDL,
            [Description("Envalope E5 6.38\"x9.02\"")]
            EnvalopeE5,
            [Description("Card 3\"x5\"")]
            Card,
            [Description("Letter 8.5\"x11\"")]
            Letter,
            [Description("None")]
            None
        }
        #endregion
        public struct paperType
        {
            public PaperTypeVal name;
            public double inchWidth;
            public double inchHeight;
            public string description;

        }

        private paperType setPaperType(PaperTypeVal name, double inchWidth, double inchHeight)
        {
            paperType  paper;
            paper.name = name;
            paper.inchWidth = inchWidth;
            paper.inchHeight = inchHeight;
            paper.description = GetEnuDescription(name);
            return paper;
        }

        public EvleLia()
        {
            InitializeComponent();
            cboPaperType.Size = this.Size;
            cboPaperType.SelectedIndex = 13;
            max = setPaperType(PaperTypeVal.Max, 10, 14);
            legal = setPaperType(PaperTypeVal.Legal, 8, 14);
            executive = setPaperType(PaperTypeVal.Executive, 7.25, 10.5);
            a5 = setPaperType(PaperTypeVal.A5, 5.83, 8.27);
            b5 = setPaperType(PaperTypeVal.B5, 7.17, 10.12);
            a4 = setPaperType(PaperTypeVal.A4, 8.27, 11.69);
            b4 = setPaperType(PaperTypeVal.B4, 10.12, 14.33);
            envelopeMonarch = setPaperType(PaperTypeVal.EnvelopeMonarch, 3.88, 7.5);
            envelopeCOM10 = setPaperType(PaperTypeVal.EnvelopeCOM10, 4.13, 9.5);
            envelopeDL = setPaperType(PaperTypeVal.EnvelopeDL, 4.33, 8.66);
            envelopeE5 = setPaperType(PaperTypeVal.EnvalopeE5, 6.38, 9.02);
            card = setPaperType(PaperTypeVal.Card, 3, 5);
            letter = setPaperType(PaperTypeVal.Letter, 8.5, 11);
            none = setPaperType(PaperTypeVal.None, 1, 1);
            _paperType = none;
        }

        private void EvleLia_Resize(object sender, EventArgs e)
        {
            cboPaperType.Size = this.Size;
        }

        private void cboPaperType_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cboPaperType.SelectedIndex)
            {
                case 0: _paperType = max; break;
                case 1: _paperType = legal; break;
                case 2: _paperType = executive; break;
                case 3: _paperType = a5; break;
                case 4: _paperType = b5; break;
                case 5: _paperType = a4; break;
                case 6: _paperType = b4; break;
                case 7: _paperType = envelopeMonarch; break;
                case 8: _paperType = envelopeCOM10; break;
                case 9: _paperType = envelopeDL; break;
                case 10: _paperType = envelopeE5; break;
                case 11: _paperType = card; break;
                case 12: _paperType = letter; break;
                case 13: _paperType = none; break;
            }
            if (PaperTypeSelectedIndexChanged != null)
            {
                this.PaperTypeSelectedIndexChanged(this, new PaperTypeSelectedIndexChangedEventArgs(_paperType));
            }
        }
    }
}
