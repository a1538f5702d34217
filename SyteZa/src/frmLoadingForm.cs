/*
 * A borderless loading splash that shows the caller's title above a zoomed image in a one-column
 * table. The constructor builds the controls first and then sets the title, and Dispose releases
 * the components container when there is one.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static SyteZa.Constants;

namespace SyteZa
{
    /// <summary>
    /// Borderless splash with no control box, so the user cannot close it from a title bar. The
    /// caller decides when it closes.
    /// </summary>
    public class frmLoadingForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label LbltitleLoading;
        private System.Windows.Forms.PictureBox PicLoading;

        public frmLoadingForm(string title)
        {
            InitializeComponent();
            // Set after InitializeComponent, which replaces the designer's placeholder text.
            LbltitleLoading.Text = title;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Rows split 37 to 63 percent between title and image. Both are anchored only top and
        /// bottom, so the table centres each one horizontally in its cell.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            LbltitleLoading = new System.Windows.Forms.Label();
            PicLoading = new System.Windows.Forms.PictureBox();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)PicLoading).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Controls.Add(LbltitleLoading, 0, 0);
            tableLayoutPanel1.Controls.Add(PicLoading, 0, 1);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 37F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 63F));
            tableLayoutPanel1.Size = new System.Drawing.Size(800, 450);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // LbltitleLoading
            // 
            LbltitleLoading.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            LbltitleLoading.AutoSize = true;
            LbltitleLoading.Font = new System.Drawing.Font(SimplePath.ProggyFontName, 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            LbltitleLoading.Location = new System.Drawing.Point(320, 0);
            LbltitleLoading.Name = "LbltitleLoading";
            LbltitleLoading.Size = new System.Drawing.Size(160, 166);
            LbltitleLoading.TabIndex = 0;
            LbltitleLoading.Text = "Title Loading";
            LbltitleLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PicLoading
            // 
            PicLoading.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            PicLoading.Image = SyteZa.Properties.Resources.Loading_2020;
            PicLoading.Location = new System.Drawing.Point(150, 169);
            PicLoading.Name = "PicLoading";
            PicLoading.Size = new System.Drawing.Size(500, 278);
            PicLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            PicLoading.TabIndex = 1;
            PicLoading.TabStop = false;
            // 
            // frmLoadingForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(800, 450);
            ControlBox = false;
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "frmLoadingForm";
            Text = "frmLoadingForm";
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)PicLoading).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
