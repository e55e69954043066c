using System;
using System.Windows.Forms;
using System.ComponentModel;
using SupportLib.Services;
using CyneRex.InterfacesLibrary.Installer;

namespace SupportLib
{
    // класс - контрол авторизации
    public class AuthorizationControl : DevExpress.XtraEditors.XtraUserControl
    {
        private System.ComponentModel.IContainer _containers;

        private TableLayoutPanel TEBLLAYOUT4;
        private TableLayoutPanel TEBLLAYOUT3;
        private Label LABEL1;
        private Label LABEL2;
        private DevExpress.XtraEditors.SimpleButton AUTH_BUTTON;
        private DevExpress.XtraEditors.TextEdit LOGINBOX;
        private DevExpress.XtraEditors.TextEdit PASSWORDBOX;
        private LinkLabel REGLABEL;

        public Action ClickAuthorize = default(Action);
        private string _locale;
        private bool _is_hash = false;

        public string Login // значение логина
        {
            // Login is read back trimmed and lower-cased, so "  User@Mail " becomes "user@mail".
            // What was typed or set is not what callers get.
            get { return LOGINBOX.Text.Trim().ToLower(); }
            set { LOGINBOX.Text = value; }
        }
        public string Password
        {
            get { return PASSWORDBOX.Text; }
            set { PASSWORDBOX.Text = value; }
        }
        public bool ShowRegLink
        {
            get { return REGLABEL.Visible; }
            set { REGLABEL.Visible = value; }
        }
        public string Locale
        {
            get { return _locale; }
            set { _locale = value; }
        }
        public bool IsHash
        {
            get { return _is_hash; }
            set { _is_hash = value; }
        }
        public AuthorizationControl()
        {
            InitializeComponent(); // инициализируем контрол
            // Any edit of the password box, including one made through the Password setter, clears
            // the hash flag. A caller that sets a hashed password must set IsHash to true after
            // assigning Password, or the flag is lost at once.
            PASSWORDBOX.TextChanged += OnPasswordChanged; // если сменили пароль
            // The handler is attached to a static event and detached in Dispose, so the service
            // keeps no reference to a disposed control.
            InstallerService.OnCommand += ExecuteCommand; // ловим комманды
        }

        /// <summary>
        /// Commands from the installer service may arrive on a thread other than the UI thread.
        /// Every change to the controls is marshalled through Invoke, which blocks until the UI
        /// thread runs the delegate.
        /// </summary>
        void ExecuteCommand(object sender, ServiceCommandArgs e)
        {
            // Only SetLogin, SetPassword and StartInstall are acted on, and any other command is
            // ignored. For these commands the argument is taken as the raw text for the box.
            if (e.Command == InstallerServiceCommand.SetLogin)
            { 
                // Invoke throws if the window handle is not yet created or is already destroyed.
                // The failure is logged and the command is dropped, with no retry.
                try
                {
                    this.Invoke((MethodInvoker)delegate { 
                        Login = e.Argument;
                    });
                }
                catch (Exception exp)
                {
                    InstInterface.Logger.WriteE("error in auth set login: " + exp.Message);
                }
            }
            // вводим в интерфейс пароль
            if (e.Command == InstallerServiceCommand.SetPassword)
            { 
                try
                {
                    this.Invoke((MethodInvoker)delegate { 
                        Password = e.Argument;
                    });
                }
                catch (Exception exp)
                {
                    InstInterface.Logger.WriteE("error in auth set password: " + exp.Message);
                }
            }
            // авторизация
            if (e.Command == InstallerServiceCommand.StartInstall)
            { 
                try
                {
                    // The service starts sign-in the same way a button press does. The sender and
                    // arguments are null because OnAuthorizeClick never reads them.
                    this.Invoke((MethodInvoker)delegate { OnAuthorizeClick(null, null); });
                }
                catch (Exception exp)
                {
                    InstInterface.Logger.WriteE("error in auth manual activation: " + exp.Message);
                }
            }
        }

        /// <summary>
        /// This raises ClickAuthorize with no arguments, so the subscriber must read Login,
        /// Password and IsHash itself. If nothing is subscribed, the press does nothing.
        /// </summary>
        private void OnAuthorizeClick(object sender, EventArgs e)
        {
            if (ClickAuthorize != null)
                ClickAuthorize();
        }

        private void OnPasswordChanged(object sender, EventArgs e) // если смениили пароль
        {
            // The flag means the password box holds a hash rather than typed text. Once the text
            // changes, that can no longer be assumed.
            _is_hash = false; // говорим что не в форма хэша
        }
        private void OnRegisterLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) // по ссылке перейти на регистарцию.
        {
            // The locale is placed into the host name as it stands. With a null or empty locale
            // the host starts with a dot, so Locale must be set before the link is shown.
            System.Diagnostics.Process.Start("http://" + _locale + ".cynerex.com/register/"); // выполняем процесс перехода на регистрацию
        }

        protected override void Dispose(bool disposing) // диспозим
        {
            // Only the container is disposed here. The child controls go away through the base
            // class, because they sit in the Controls collection.
            if (disposing && _containers != null)
            {
                _containers.Dispose();
            }
            if (disposing)
                InstallerService.OnCommand -= ExecuteCommand;
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The order matters. The controls must be created before events are attached and before
        /// any configuration touches them, or the fields would still be null.
        /// </summary>
        void InitializeComponent() // инициализируем контрол
        {
            InitializeComponents();
            InitializeEvents();
            InitializeStyleManager();
            InitializeConfigurations();
        }

        void InitializeEvents()
        {
            AUTH_BUTTON.Click += OnAuthorizeClick; // на нажатие кнопки старт
            REGLABEL.LinkClicked += OnRegisterLinkClicked; // на перход по ссылке на регитрацию
        }
        void InitializeStyleManager()
        {
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat; // задаем регмет в стиле flat
            this.LookAndFeel.UseDefaultLookAndFeel = false;
        }
        void InitializeComponents()
        {
            // Настравиаем компоненты
            this.TEBLLAYOUT4 = new System.Windows.Forms.TableLayoutPanel();
            this.TEBLLAYOUT3 = new System.Windows.Forms.TableLayoutPanel();
            this.PASSWORDBOX = new DevExpress.XtraEditors.TextEdit();
            this.LABEL2 = new System.Windows.Forms.Label();
            this.LABEL1 = new System.Windows.Forms.Label();
            this.LOGINBOX = new DevExpress.XtraEditors.TextEdit();
            this.AUTH_BUTTON = new DevExpress.XtraEditors.SimpleButton();
            this.REGLABEL = new System.Windows.Forms.LinkLabel();
            // Layout and property updates are held back from here until the matching ResumeLayout
            // and EndInit calls at the end of InitializeConfigurations. The two methods must
            // always run as a pair, in this order.
            this.TEBLLAYOUT4.SuspendLayout();
            this.TEBLLAYOUT3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(PASSWORDBOX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(LOGINBOX.Properties)).BeginInit();
            this.SuspendLayout();
        }
        void InitializeConfigurations()
        {
            this.TEBLLAYOUT4.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TEBLLAYOUT4.ColumnCount = 1;
            // There is a single column at full width. The first row takes what the two fixed
            // 30-pixel rows leave over: 121 minus 60 gives about 61 pixels for the login fields.
            this.TEBLLAYOUT4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TEBLLAYOUT4.Controls.Add(this.TEBLLAYOUT3, 0, 0);
            this.TEBLLAYOUT4.Controls.Add(this.AUTH_BUTTON, 0, 1);
            this.TEBLLAYOUT4.Controls.Add(this.REGLABEL, 0, 2);
            this.TEBLLAYOUT4.Location = new System.Drawing.Point(109, 46);
            this.TEBLLAYOUT4.Name = "tableLayoutPanel1";
            this.TEBLLAYOUT4.RowCount = 3;
            this.TEBLLAYOUT4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TEBLLAYOUT4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TEBLLAYOUT4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TEBLLAYOUT4.Size = new System.Drawing.Size(203, 121);
            this.TEBLLAYOUT4.TabIndex = 4;
            this.TEBLLAYOUT3.BackColor = System.Drawing.Color.Transparent;
            this.TEBLLAYOUT3.ColumnCount = 2;
            this.TEBLLAYOUT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            // The label column sizes to its content, and the text box column takes the rest of the
            // width.
            this.TEBLLAYOUT3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TEBLLAYOUT3.Controls.Add(this.PASSWORDBOX, 1, 1);
            this.TEBLLAYOUT3.Controls.Add(this.LABEL2, 0, 1);
            this.TEBLLAYOUT3.Controls.Add(this.LABEL1, 0, 0);
            this.TEBLLAYOUT3.Controls.Add(this.LOGINBOX, 1, 0);
            this.TEBLLAYOUT3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TEBLLAYOUT3.Location = new System.Drawing.Point(3, 3);
            this.TEBLLAYOUT3.Name = "TEBLLAYOUT3";
            this.TEBLLAYOUT3.RowCount = 2;
            this.TEBLLAYOUT3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TEBLLAYOUT3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TEBLLAYOUT3.Size = new System.Drawing.Size(197, 55);
            this.TEBLLAYOUT3.TabIndex = 4;
            this.PASSWORDBOX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PASSWORDBOX.EditValue = "";
            this.PASSWORDBOX.Location = new System.Drawing.Point(89, 29);
            this.PASSWORDBOX.Name = "PASSWORDBOX";
            ((DevExpress.Utils.AppearanceObject)this.PASSWORDBOX.Properties.Appearance).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.PASSWORDBOX.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.PASSWORDBOX.Properties.Appearance.Options.UseFont = true;
            this.PASSWORDBOX.Properties.Appearance.Options.UseForeColor = true;
            // Typed characters are masked. The Password property still returns the plain text.
            this.PASSWORDBOX.Properties.PasswordChar = '●';
            this.PASSWORDBOX.Size = new System.Drawing.Size(105, 20);
            this.PASSWORDBOX.TabIndex = 3;
            this.LABEL2.AutoSize = true;
            this.LABEL2.Dock = System.Windows.Forms.DockStyle.Top;
            this.LABEL2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.LABEL2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.LABEL2.Location = new System.Drawing.Point(3, 32);
            this.LABEL2.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.LABEL2.Name = "LABEL2";
            this.LABEL2.Size = new System.Drawing.Size(80, 13);
            this.LABEL2.TabIndex = 1;
            // The label texts here are keys, not display text. They are expected to be replaced by
            // a localized string somewhere else.
            this.LABEL2.Text = "AUTH_PASSMSG";
            this.LABEL2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LABEL1.AutoSize = true;
            this.LABEL1.Dock = System.Windows.Forms.DockStyle.Top;
            this.LABEL1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.LABEL1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.LABEL1.Location = new System.Drawing.Point(3, 6);
            this.LABEL1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.LABEL1.Name = "LABEL1";
            this.LABEL1.Size = new System.Drawing.Size(80, 13);
            this.LABEL1.TabIndex = 0;
            this.LABEL1.Text = "AUTH_LOGINMSG";
            this.LABEL1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LOGINBOX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LOGINBOX.EditValue = "";
            this.LOGINBOX.Location = new System.Drawing.Point(89, 3);
            this.LOGINBOX.Name = "LOGINBOX";
            ((DevExpress.Utils.AppearanceObject)this.LOGINBOX.Properties.Appearance).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.LOGINBOX.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.LOGINBOX.Properties.Appearance.Options.UseFont = true;
            this.LOGINBOX.Properties.Appearance.Options.UseForeColor = true;
            this.LOGINBOX.Size = new System.Drawing.Size(105, 20);
            this.LOGINBOX.TabIndex = 2;
            this.AUTH_BUTTON.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.AUTH_BUTTON.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.AUTH_BUTTON.Appearance.Options.UseFont = true;
            this.AUTH_BUTTON.Location = new System.Drawing.Point(44, 64);
            this.AUTH_BUTTON.Name = "AUTH_BUTTON";
            this.AUTH_BUTTON.Size = new System.Drawing.Size(114, 24);
            this.AUTH_BUTTON.TabIndex = 5;
            this.AUTH_BUTTON.Text = "AUTH";
            this.REGLABEL.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.REGLABEL.AutoSize = true;
            this.REGLABEL.Location = new System.Drawing.Point(29, 99);
            this.REGLABEL.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.REGLABEL.Name = "REGLABEL";
            this.REGLABEL.Size = new System.Drawing.Size(144, 13);
            this.REGLABEL.TabIndex = 6;
            this.REGLABEL.TabStop = true;
            this.REGLABEL.Text = "AUTH_REGMSG";
            // The registration link starts hidden and is shown only through ShowRegLink.
            this.REGLABEL.Visible = false;
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TEBLLAYOUT4);
            this.Name = "AuthorizationControl";
            this.Size = new System.Drawing.Size(453, 256);
            this.TEBLLAYOUT4.ResumeLayout(false);
            this.TEBLLAYOUT4.PerformLayout();
            this.TEBLLAYOUT3.ResumeLayout(false);
            this.TEBLLAYOUT3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(PASSWORDBOX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(LOGINBOX.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
