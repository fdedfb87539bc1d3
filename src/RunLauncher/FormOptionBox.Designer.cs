namespace Velvenor.NetEcm.RunLauncher
{
    partial class FormOptionBox
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOptionBox));
            this.btnRun = new System.Windows.Forms.Button();
            this.lblMessage = new System.Windows.Forms.Label();
            this.radioBtnUninstall = new System.Windows.Forms.RadioButton();
            this.radioBtnInstall = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnRun
            // 
            this.btnRun.Location = new System.Drawing.Point(562, 50);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(75, 23);
            this.btnRun.TabIndex = 13;
            this.btnRun.Text = "Start";
            this.btnRun.UseVisualStyleBackColor = true;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(3, 6);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(342, 13);
            this.lblMessage.TabIndex = 12;
            this.lblMessage.Text = "No command line argument defined. Select option to perform operation.";
            // 
            // radioBtnUninstall
            // 
            this.radioBtnUninstall.AutoSize = true;
            this.radioBtnUninstall.Location = new System.Drawing.Point(6, 53);
            this.radioBtnUninstall.Name = "radioBtnUninstall";
            this.radioBtnUninstall.Size = new System.Drawing.Size(65, 17);
            this.radioBtnUninstall.TabIndex = 11;
            this.radioBtnUninstall.Text = "Uninstall";
            this.radioBtnUninstall.UseVisualStyleBackColor = true;
            // 
            // radioBtnInstall
            // 
            this.radioBtnInstall.AutoSize = true;
            this.radioBtnInstall.Checked = true;
            this.radioBtnInstall.Location = new System.Drawing.Point(6, 30);
            this.radioBtnInstall.Name = "radioBtnInstall";
            this.radioBtnInstall.Size = new System.Drawing.Size(52, 17);
            this.radioBtnInstall.TabIndex = 10;
            this.radioBtnInstall.TabStop = true;
            this.radioBtnInstall.Text = "Install";
            this.radioBtnInstall.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.listBox1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 77F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(646, 359);
            this.tableLayoutPanel1.TabIndex = 15;
            // 
            // listBox1
            // 
            this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.HorizontalScrollbar = true;
            this.listBox1.Location = new System.Drawing.Point(3, 85);
            this.listBox1.Name = "listBox1";
            this.listBox1.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.listBox1.Size = new System.Drawing.Size(640, 271);
            this.listBox1.TabIndex = 15;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioBtnInstall);
            this.panel1.Controls.Add(this.lblMessage);
            this.panel1.Controls.Add(this.radioBtnUninstall);
            this.panel1.Controls.Add(this.btnRun);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(640, 76);
            this.panel1.TabIndex = 16;
            // 
            // FormOptionBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(646, 359);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOptionBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "netECM:RunLauncher";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormOptionBox_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormOptionBox_FormClosed);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.RadioButton radioBtnUninstall;
        private System.Windows.Forms.RadioButton radioBtnInstall;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Panel panel1;
    }
}
