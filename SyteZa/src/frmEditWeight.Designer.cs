namespace SyteZa {

    partial class frmEditWeight {

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxWeight;
        private System.Windows.Forms.Button buttonSaveEdit;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditWeight));
            tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            label1 = new System.Windows.Forms.Label();
            textBoxWeight = new System.Windows.Forms.TextBox();
            buttonSaveEdit = new System.Windows.Forms.Button();
            tableLayoutPanel.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(tableLayoutPanel, "tableLayoutPanel");
            tableLayoutPanel.Controls.Add(label1, 0, 0);
            tableLayoutPanel.Controls.Add(textBoxWeight, 0, 1);
            tableLayoutPanel.Controls.Add(buttonSaveEdit, 0, 2);
            tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            tableLayoutPanel.SetColumnSpan(label1, 2);
            label1.Name = "label1";
            // 
            // textBoxWeight
            // 
            resources.ApplyResources(textBoxWeight, "textBoxWeight");
            tableLayoutPanel.SetColumnSpan(textBoxWeight, 2);
            textBoxWeight.Name = "textBoxWeight";
            // 
            // buttonSaveEdit
            // 
            resources.ApplyResources(buttonSaveEdit, "buttonSaveEdit");
            tableLayoutPanel.SetColumnSpan(buttonSaveEdit, 2);
            buttonSaveEdit.Name = "buttonSaveEdit";
            buttonSaveEdit.UseVisualStyleBackColor = true;
            buttonSaveEdit.Click += buttonSaveEdit_Click;
            // 
            // frmEditWeight
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel);
            Name = "frmEditWeight";
            tableLayoutPanel.ResumeLayout(false);
            tableLayoutPanel.PerformLayout();
            ResumeLayout(false);
        }
    }
}
