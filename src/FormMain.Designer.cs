using System.Windows.Forms;

namespace Master9_updater
{
    partial class FormMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ComboBox cmbDevicePort;
        private Label label1;
        private TextBox txtFilePath;
        private Label label2;
        private Button btnBrowse;
        private OpenFileDialog openFileDialog_;
        private TableLayoutPanel tableLayoutPanelMain;
        private TableLayoutPanel tableLayoutPanelPort;
        private TableLayoutPanel tableLayoutPanelFile;
        private TableLayoutPanel tableLayoutPanelFileNameBrowse;
        private TextBox txtConsole;
        private Label label3;
        private TableLayoutPanel tableLayoutPanel_UpdTypeAndButton;
        private Button btnStart;
        private ProgressBar progressBar1;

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
            this.cmbDevicePort = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.openFileDialog_ = new System.Windows.Forms.OpenFileDialog();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelPort = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelFile = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelFileNameBrowse = new System.Windows.Forms.TableLayoutPanel();
            this.txtConsole = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tableLayoutPanel_UpdTypeAndButton = new System.Windows.Forms.TableLayoutPanel();
            this.btnStart = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.tableLayoutPanelMain.SuspendLayout();
            this.tableLayoutPanelPort.SuspendLayout();
            this.tableLayoutPanelFile.SuspendLayout();
            this.tableLayoutPanelFileNameBrowse.SuspendLayout();
            this.tableLayoutPanel_UpdTypeAndButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbDevicePort
            // 
            this.cmbDevicePort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbDevicePort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDevicePort.FormattingEnabled = true;
            this.cmbDevicePort.Location = new System.Drawing.Point(103, 3);
            this.cmbDevicePort.Name = "cmbDevicePort";
            this.cmbDevicePort.Size = new System.Drawing.Size(765, 21);
            this.cmbDevicePort.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 24);
            this.label1.TabIndex = 1;
            this.label1.Text = "Device:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtFilePath
            // 
            this.txtFilePath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFilePath.Location = new System.Drawing.Point(3, 3);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.Size = new System.Drawing.Size(363, 20);
            this.txtFilePath.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 35);
            this.label2.TabIndex = 3;
            this.label2.Text = "Source file:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBrowse.Location = new System.Drawing.Point(372, 3);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(364, 23);
            this.btnBrowse.TabIndex = 4;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // openFileDialog_
            // 
            this.openFileDialog_.DefaultExt = "*.flash";
            this.openFileDialog_.Filter = "Flash Files (*.flash)|*.flash";
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelPort, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelFile, 0, 1);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 2;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(851, 327);
            this.tableLayoutPanelMain.TabIndex = 5;
            // 
            // tableLayoutPanelPort
            // 
            this.tableLayoutPanelPort.ColumnCount = 2;
            this.tableLayoutPanelPort.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanelPort.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelPort.Controls.Add(this.cmbDevicePort, 1, 0);
            this.tableLayoutPanelPort.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanelPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelPort.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelPort.Name = "tableLayoutPanelPort";
            this.tableLayoutPanelPort.RowCount = 1;
            this.tableLayoutPanelPort.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelPort.Size = new System.Drawing.Size(845, 24);
            this.tableLayoutPanelPort.TabIndex = 0;
            // 
            // tableLayoutPanelFile
            // 
            this.tableLayoutPanelFile.ColumnCount = 2;
            this.tableLayoutPanelFile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanelFile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelFile.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanelFile.Controls.Add(this.tableLayoutPanelFileNameBrowse, 1, 0);
            this.tableLayoutPanelFile.Controls.Add(this.txtConsole, 1, 2);
            this.tableLayoutPanelFile.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanelFile.Controls.Add(this.tableLayoutPanel_UpdTypeAndButton, 1, 1);
            this.tableLayoutPanelFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelFile.Location = new System.Drawing.Point(3, 33);
            this.tableLayoutPanelFile.Name = "tableLayoutPanelFile";
            this.tableLayoutPanelFile.RowCount = 3;
            this.tableLayoutPanelFile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanelFile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanelFile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelFile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelFile.Size = new System.Drawing.Size(845, 291);
            this.tableLayoutPanelFile.TabIndex = 1;
            // 
            // tableLayoutPanelFileNameBrowse
            // 
            this.tableLayoutPanelFileNameBrowse.ColumnCount = 2;
            this.tableLayoutPanelFileNameBrowse.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelFileNameBrowse.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelFileNameBrowse.Controls.Add(this.btnBrowse, 1, 0);
            this.tableLayoutPanelFileNameBrowse.Controls.Add(this.txtFilePath, 0, 0);
            this.tableLayoutPanelFileNameBrowse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelFileNameBrowse.Location = new System.Drawing.Point(103, 3);
            this.tableLayoutPanelFileNameBrowse.Name = "tableLayoutPanelFileNameBrowse";
            this.tableLayoutPanelFileNameBrowse.RowCount = 1;
            this.tableLayoutPanelFileNameBrowse.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelFileNameBrowse.Size = new System.Drawing.Size(739, 29);
            this.tableLayoutPanelFileNameBrowse.TabIndex = 5;
            // 
            // txtConsole
            // 
            this.txtConsole.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtConsole.Location = new System.Drawing.Point(103, 73);
            this.txtConsole.Multiline = true;
            this.txtConsole.Name = "txtConsole";
            this.txtConsole.Size = new System.Drawing.Size(739, 215);
            this.txtConsole.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(3, 70);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 221);
            this.label3.TabIndex = 7;
            this.label3.Text = "Log:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel_UpdTypeAndButton
            // 
            this.tableLayoutPanel_UpdTypeAndButton.ColumnCount = 2;
            this.tableLayoutPanel_UpdTypeAndButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_UpdTypeAndButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_UpdTypeAndButton.Controls.Add(this.btnStart, 0, 0);
            this.tableLayoutPanel_UpdTypeAndButton.Controls.Add(this.progressBar1, 1, 0);
            this.tableLayoutPanel_UpdTypeAndButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_UpdTypeAndButton.Location = new System.Drawing.Point(103, 38);
            this.tableLayoutPanel_UpdTypeAndButton.Name = "tableLayoutPanel_UpdTypeAndButton";
            this.tableLayoutPanel_UpdTypeAndButton.RowCount = 1;
            this.tableLayoutPanel_UpdTypeAndButton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_UpdTypeAndButton.Size = new System.Drawing.Size(739, 29);
            this.tableLayoutPanel_UpdTypeAndButton.TabIndex = 8;
            // 
            // btnStart
            // 
            this.btnStart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnStart.Location = new System.Drawing.Point(3, 3);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(363, 23);
            this.btnStart.TabIndex = 13;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStartStop_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBar1.Location = new System.Drawing.Point(372, 3);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(364, 23);
            this.progressBar1.TabIndex = 14;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(851, 327);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Name = "FormMain";
            this.Text = "M9-Updater 5-11-12";
            this.Load += new System.EventHandler(this.Form_Main_Load);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelPort.ResumeLayout(false);
            this.tableLayoutPanelPort.PerformLayout();
            this.tableLayoutPanelFile.ResumeLayout(false);
            this.tableLayoutPanelFile.PerformLayout();
            this.tableLayoutPanelFileNameBrowse.ResumeLayout(false);
            this.tableLayoutPanelFileNameBrowse.PerformLayout();
            this.tableLayoutPanel_UpdTypeAndButton.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
