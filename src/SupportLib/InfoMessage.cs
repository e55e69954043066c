/*
 * Displays a fixed-size modal dialog with a status picture, message text in a scrollable area, and
 * an optional help link. Every public static Show overload ends in the four-argument overload,
 * which creates a new form, sets its protected properties, shows it modally and then disposes it.
 * The error-code overload builds the link from the configured help URL, the locale and the code's
 * integer value, and gets the text from Utils.ToMessage. The link and its caption label are shown
 * only when the link text is not blank.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;

#pragma warning disable 0618

namespace SupportLib
{
	/// <summary>
	/// The constructor is protected, so outside code gets a dialog only through the static Show
	/// methods or a subclass.
	/// </summary>
	public class InfoMessage : XtraForm 
	{
		/// <summary>
		/// Обязательная переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private TableLayoutPanel tableLayoutPanelForm;
		private TableLayoutPanel tableLayoutPanelMain;
		private SimpleButton buttonOk;
		private TableLayoutPanel tableLayoutPanelMessage;
		private LabelControl labelControlMessage;
		private HyperLinkEdit hyperLinkEditHelpLink;
		private PictureBox pictureBoxStatus;
		private XtraScrollableControl scrollableControlMessage;
		private LabelControl labelControlHelpLink;
		protected string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return Text; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { Text = value; }
		}

		protected Image StatusImage
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return pictureBoxStatus.BackgroundImage; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { pictureBoxStatus.BackgroundImage = value; }
		}

		protected string Message
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return labelControlMessage.Text; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { labelControlMessage.Text = value; }
		}

		protected string HyperLinkUrl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return hyperLinkEditHelpLink.Text; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				hyperLinkEditHelpLink.Text = value;
				// A null, empty or whitespace value hides both the caption label and the link. The
				// overloads without a link pass string.Empty, so their dialogs show neither
				// control.
				labelControlHelpLink.Visible = hyperLinkEditHelpLink.Visible = !string.IsNullOrWhiteSpace(value);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected InfoMessage()
        {
            InitializeComponent();
            // This subscription must come after InitializeComponent, because the link control does
            // not exist before that call.
            hyperLinkEditHelpLink.Click += hyperLinkEditHelpLink_Click;
        }
		
		/// <summary>
		/// Отображает информационное сообщение об ошибке.
		/// </summary>
		/// <param name="message">Содержимое сообщения об ошибке.</param>
		/// <param name="caption">Заголовок сообщения об ошибке.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Show(string message, string caption)
		{
			// Asterisk is not Hand, so this overload always uses the info image.
			Show(message, caption, MessageBoxIcon.Asterisk);
		}
		
		/// <summary>
		/// Отображает информационное сообщение об ошибке определённого типа,
		/// с определённым содержимым и заголовком.
		/// </summary>
		/// <param name="message">Содержимое сообщения об ошибке.</param>
		/// <param name="caption">Заголовок сообщения об ошибке.</param>
		/// <param name="icon">Тип сообщения об ошибке.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Show(string message, string caption, MessageBoxIcon icon)
		{
			Show(message, caption, string.Empty, icon);
		}
		
		/// <summary>
		/// Отображает информационное сообщение об ошибке.
		/// </summary>
		/// <param name="errCode">Код ошибки LicenseCore.</param>
		/// <param name="caption">Заголовок сообщения.</param>
		/// <param name="icon">Тип сообщения об ошибке.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Show(ErrCode errCode, string caption, MessageBoxIcon icon)
		{
			// The cast puts the numeric value of the error code into the formatted link, together
			// with the configured help URL and locale.
			var hyperlinkUrl = string.Format(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(24690), SupportLibConf.Default.HelpUrl, SupportLibConf.Default.Locale, (int)errCode);
			Show(Utils.ToMessage(errCode), caption, hyperlinkUrl, icon);
		}

		
		/// <summary>
		/// Отображает информационное сообщение об ошибке определённого типа,
		/// с определённым содержимым, заголовком и ссылкой.
		/// </summary>
		/// <param name="message">Содержимое сообщения об ошибке.</param>
		/// <param name="caption">Заголовок сообщения об ошибке.</param>
		/// <param name="hyperlinkUrl">Ссылка для отображения.</param>
		/// <param name="icon">Тип сообщения об ошибке.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Show(string message, string caption, string hyperlinkUrl, MessageBoxIcon icon)
		{
			InfoMessage msg = new InfoMessage();
			msg.Message = message;
			msg.Header = caption;
			msg.HyperLinkUrl = hyperlinkUrl;
			// Only Hand selects the error image. Every other icon value, including Warning or
			// Question, falls back to the info image.
			msg.StatusImage = icon == MessageBoxIcon.Hand ? Properties.Resources.StatusError() : Properties.Resources.StatusInfo();
			// ShowDialog blocks until the form closes. The OK button's DialogResult closes it when
			// clicked.
			msg.ShowDialog();
			// A form shown with ShowDialog is not disposed when it closes, so it is released here
			// explicitly.
			msg.Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so it can be null, and this check
			// keeps the call from failing.
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Обязательный метод для поддержки конструктора - не изменяйте
		/// содержимое данного метода при помощи редактора кода.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.tableLayoutPanelForm = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanelMessage = new System.Windows.Forms.TableLayoutPanel();
			this.scrollableControlMessage = new DevExpress.XtraEditors.XtraScrollableControl();
			this.labelControlMessage = new DevExpress.XtraEditors.LabelControl();
			this.hyperLinkEditHelpLink = new DevExpress.XtraEditors.HyperLinkEdit();
			this.pictureBoxStatus = new System.Windows.Forms.PictureBox();
			this.buttonOk = new DevExpress.XtraEditors.SimpleButton();
			this.labelControlHelpLink = new DevExpress.XtraEditors.LabelControl();
			this.tableLayoutPanelForm.SuspendLayout();
			this.tableLayoutPanelMain.SuspendLayout();
			this.tableLayoutPanelMessage.SuspendLayout();
			this.scrollableControlMessage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.hyperLinkEditHelpLink.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxStatus)).BeginInit();
			this.SuspendLayout();
			//
			// tableLayoutPanelForm
			//
			this.tableLayoutPanelForm.ColumnCount = 1;
			this.tableLayoutPanelForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelForm.Controls.Add(this.tableLayoutPanelMain, 0, 0);
			this.tableLayoutPanelForm.Controls.Add(this.buttonOk, 0, 1);
			this.tableLayoutPanelForm.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelForm.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanelForm.Name = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(17470);
			this.tableLayoutPanelForm.RowCount = 2;
			this.tableLayoutPanelForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.tableLayoutPanelForm.Size = new System.Drawing.Size(343, 128);
			this.tableLayoutPanelForm.TabIndex = 0;
			//
			// tableLayoutPanelMain
			//
			this.tableLayoutPanelMain.AutoScroll = true;
			this.tableLayoutPanelMain.ColumnCount = 2;
			this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelMessage, 1, 0);
			this.tableLayoutPanelMain.Controls.Add(this.pictureBoxStatus, 0, 0);
			this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelMain.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanelMain.Name = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(24742);
			this.tableLayoutPanelMain.RowCount = 1;
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelMain.Size = new System.Drawing.Size(337, 87);
			this.tableLayoutPanelMain.TabIndex = 0;
			//
			// tableLayoutPanelMessage
			//
			this.tableLayoutPanelMessage.ColumnCount = 1;
			this.tableLayoutPanelMessage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelMessage.Controls.Add(this.labelControlHelpLink, 0, 1);
			this.tableLayoutPanelMessage.Controls.Add(this.scrollableControlMessage, 0, 0);
			this.tableLayoutPanelMessage.Controls.Add(this.hyperLinkEditHelpLink, 0, 2);
			this.tableLayoutPanelMessage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelMessage.Location = new System.Drawing.Point(63, 3);
			this.tableLayoutPanelMessage.Name = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(24780);
			this.tableLayoutPanelMessage.RowCount = 3;
			this.tableLayoutPanelMessage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelMessage.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelMessage.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelMessage.Size = new System.Drawing.Size(271, 81);
			this.tableLayoutPanelMessage.TabIndex = 1;
			//
			// scrollableControlMessage
			//
			this.scrollableControlMessage.Appearance.Options.UseTextOptions = true;
			this.scrollableControlMessage.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.scrollableControlMessage.Controls.Add(this.labelControlMessage);
			this.scrollableControlMessage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scrollableControlMessage.Location = new System.Drawing.Point(3, 3);
			this.scrollableControlMessage.Name = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(24818);
			this.scrollableControlMessage.Size = new System.Drawing.Size(265, 32);
			this.scrollableControlMessage.TabIndex = 2;
			//
			// labelControlMessage
			//
			this.labelControlMessage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.labelControlMessage.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.labelControlMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlMessage.Location = new System.Drawing.Point(3, 0);
			this.labelControlMessage.Name = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(24866);
			this.labelControlMessage.Size = new System.Drawing.Size(265, 13);
			this.labelControlMessage.TabIndex = 1;
			this.labelControlMessage.Text = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(24894);
			//
			// hyperLinkEditHelpLink
			//
			this.hyperLinkEditHelpLink.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.hyperLinkEditHelpLink.EditValue = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(24916);
			this.hyperLinkEditHelpLink.Location = new System.Drawing.Point(3, 60);
			this.hyperLinkEditHelpLink.Name = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(24948);
			this.hyperLinkEditHelpLink.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.hyperLinkEditHelpLink.Properties.Appearance.Options.UseBackColor = true;
			this.hyperLinkEditHelpLink.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.hyperLinkEditHelpLink.Size = new System.Drawing.Size(265, 18);
			this.hyperLinkEditHelpLink.TabIndex = 4;
			//
			// pictureBoxStatus
			//
			this.pictureBoxStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.pictureBoxStatus.Location = new System.Drawing.Point(3, 3);
			this.pictureBoxStatus.Name = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(24978);
			this.pictureBoxStatus.Size = new System.Drawing.Size(54, 50);
			this.pictureBoxStatus.TabIndex = 2;
			this.pictureBoxStatus.TabStop = false;
			//
			// buttonOk
			//
			this.buttonOk.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Location = new System.Drawing.Point(134, 96);
			this.buttonOk.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.buttonOk.Name = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(25004);
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 1;
			this.buttonOk.Text = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(19836);
			//
			// labelControlHelpLink
			//
			this.labelControlHelpLink.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelControlHelpLink.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.labelControlHelpLink.Location = new System.Drawing.Point(3, 41);
			this.labelControlHelpLink.Name = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(25024);
			this.labelControlHelpLink.Size = new System.Drawing.Size(47, 13);
			this.labelControlHelpLink.TabIndex = 2;
			this.labelControlHelpLink.Text = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(25038);
			//
			// InfoMessage
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(343, 128);
			this.Controls.Add(this.tableLayoutPanelForm);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(25058);
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(25084);
			this.tableLayoutPanelForm.ResumeLayout(false);
			this.tableLayoutPanelMain.ResumeLayout(false);
			this.tableLayoutPanelMessage.ResumeLayout(false);
			this.tableLayoutPanelMessage.PerformLayout();
			this.scrollableControlMessage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.hyperLinkEditHelpLink.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxStatus)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void hyperLinkEditHelpLink_Click(object sender, EventArgs e)
		{
			// Clicking the link moves input focus back to the dialog form.
			Focus();
		}
	}
}
