using DevExpress.XtraEditors;

namespace SupportLib
{
    partial class LoggedInControl
    {
        #region Component Designer generated code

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._btnGetLicense = new SimpleButton();
            this._hostingTable = new System.Windows.Forms.TableLayoutPanel();
            this._lblUsername = new LabelControl();
            this._lblLoggedAs = new LabelControl();
            this._hostingTable.SuspendLayout();
            this.SuspendLayout();
            //
            // _btnGetLicense
            // 
            this._btnGetLicense.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._btnGetLicense.Appearance.Options.UseTextOptions = true;
            this._btnGetLicense.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this._btnGetLicense.Location = new System.Drawing.Point(187, 70);
            this._btnGetLicense.Name = "_btnGetLicense";
            this._btnGetLicense.Size = new System.Drawing.Size(150, 25);
            this._btnGetLicense.TabIndex = 0;
            this._btnGetLicense.Text = "Get Free License";
            this._btnGetLicense.Click += new System.EventHandler(this._btnGetLicense_Click);
            //
            // _hostingTable
            // 
            this._hostingTable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._hostingTable.ColumnCount = 2;
            this._hostingTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._hostingTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._hostingTable.Controls.Add(this._lblUsername, 1, 0);
            this._hostingTable.Controls.Add(this._lblLoggedAs, 0, 0);
            this._hostingTable.Location = new System.Drawing.Point(3, 3);
            this._hostingTable.Name = "_hostingTable";
            this._hostingTable.RowCount = 1;
            this._hostingTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._hostingTable.Size = new System.Drawing.Size(520, 24);
            this._hostingTable.TabIndex = 1;
            //
            // _lblUsername
            // 
            this._lblUsername.Location = new System.Drawing.Point(106, 3);
            this._lblUsername.Name = "_lblUsername";
            this._lblUsername.Size = new System.Drawing.Size(12, 13);
            this._lblUsername.TabIndex = 1;
            this._lblUsername.Text = "...";
            //
            // _lblLoggedAs
            // 
            this._lblLoggedAs.Location = new System.Drawing.Point(3, 3);
            this._lblLoggedAs.Name = "_lblLoggedAs";
            this._lblLoggedAs.Size = new System.Drawing.Size(97, 13);
            this._lblLoggedAs.TabIndex = 0;
            this._lblLoggedAs.Text = "Подключено как:";
            //
            // LoggedInControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._hostingTable);
            this.Controls.Add(this._btnGetLicense);
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "LoggedInControl";
            this.Size = new System.Drawing.Size(523, 219);
            this._hostingTable.ResumeLayout(false);
            this._hostingTable.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private SimpleButton _btnGetLicense;
        private System.Windows.Forms.TableLayoutPanel _hostingTable;
        private LabelControl _lblUsername;
        private LabelControl _lblLoggedAs;
    }
}
