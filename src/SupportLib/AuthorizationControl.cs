/*
 * A DevExpress user control that collects a login and a password, can show a registration link,
 * and passes an authorization request to its owner through the ClickAuthorize delegate. A request
 * comes either from the button or from the static InstallerService command event. The SetLogin,
 * SetPassword and StartInstall commands are marshalled onto the control's thread with Invoke,
 * where they fill the boxes or trigger the same click path. IsHash is state the owner sets, and
 * any change to the password text clears it. The constructor builds the child controls before it
 * attaches handlers, and Dispose detaches the command handler.
 */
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

        private TableLayoutPanel MAINLAYOUT;
        private TableLayoutPanel FIELDSLAYOUT;
        private Label LOGINLABEL;
        private Label PASSWORDLABEL;
        private DevExpress.XtraEditors.SimpleButton AUTH_BUTTON;
        private DevExpress.XtraEditors.TextEdit LOGINBOX;
        private DevExpress.XtraEditors.TextEdit PASSWORDBOX;
        private LinkLabel REGLABEL;

        /// <summary>
        /// Callback run by both the button and the StartInstall command. It is a public field
        /// rather than an event, so assigning with = replaces every handler already combined into
        /// it, and while it is null a click does nothing.
        /// </summary>
        public Action ClickAuthorize = default(Action);
        private string _locale;
        /// <summary>
        /// The owner sets this flag to mark the password text as already hashed. OnPasswordChanged
        /// clears it on every edit, so it stays true only until the box text next changes.
        /// </summary>
        private bool _is_hash = false;

        public string Login // значение логина
        {
            // Normalised on read: a box holding " Admin " returns "admin". The setter stores the
            // value unmodified, so reading back what was written can differ.
            get { return LOGINBOX.Text.Trim().ToLower(); }
            set { LOGINBOX.Text = value; }
        }
        public string Password
        {
            // Returned without trimming or case change, unlike Login, so leading or trailing
            // spaces reach the caller.
            get { return PASSWORDBOX.Text; }
            // Writing here raises the box's TextChanged, which clears IsHash. To mark a hashed
            // password, set Password first and IsHash after.
            set { PASSWORDBOX.Text = value; }
        }
        public bool ShowRegLink
        {
            // Backed directly by the link's visibility, which InitializeConfigurations sets to
            // false, so the link stays hidden until the owner sets this to true.
            get { return REGLABEL.Visible; }
            set { REGLABEL.Visible = value; }
        }
        /// <summary>
        /// Read only when the registration link is clicked, where it becomes the subdomain in front
        /// of the fixed site host. The value is not checked.
        /// </summary>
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
            // Must run before the next two lines. It creates PASSWORDBOX, and the EditValue it
            // assigns happens before OnPasswordChanged is attached, so building the control leaves
            // IsHash untouched.
            InitializeComponent(); // инициализируем контрол
            PASSWORDBOX.TextChanged += OnPasswordChanged; // если сменили пароль
            // The handler is attached to a static event and detached in Dispose, so the service
            // keeps no reference to a disposed control.
            InstallerService.OnCommand += ExecuteCommand; // ловим комманды
        }

        /// <summary>
        /// Each branch goes through Invoke so the boxes are touched only on the thread that owns
        /// the control, and Invoke blocks the caller until the delegate finishes. Invoke throws if
        /// the window handle is not yet created or the control is disposed; each branch catches
        /// that, logs the message and goes on. Commands other than the three tested are ignored.
        /// </summary>
        void ExecuteCommand(object sender, ServiceCommandArgs e)
        {
            if (e.Command == InstallerServiceCommand.SetLogin)
            { 
                try
                {
                    this.Invoke((MethodInvoker)delegate { 
                        // Set through the property, so the value goes into the box untrimmed and
                        // is normalised only when Login is read.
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
                        // This edit fires OnPasswordChanged, so a password pushed by command
                        // leaves IsHash false.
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
                    // The null arguments are harmless because OnAuthorizeClick ignores both. This
                    // is the same path as pressing the button.
                    this.Invoke((MethodInvoker)delegate { OnAuthorizeClick(null, null); });
                }
                catch (Exception exp)
                {
                    InstInterface.Logger.WriteE("error in auth manual activation: " + exp.Message);
                }
            }
        }

        private void OnAuthorizeClick(object sender, EventArgs e)
        {
            // The null check makes a click do nothing when no owner has assigned the callback.
            if (ClickAuthorize != null)
                ClickAuthorize();
        }

        private void OnPasswordChanged(object sender, EventArgs e) // если смениили пароль
        {
            // Runs for typed input and for programmatic writes alike, including the Password
            // setter and the SetPassword command.
            _is_hash = false; // говорим что не в форма хэша
        }
        private void OnRegisterLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) // по ссылке перейти на регистарцию.
        {
            System.Diagnostics.Process.Start("http://" + _locale + ".cynerex.com/register/"); // выполняем процесс перехода на регистрацию
        }

        protected override void Dispose(bool disposing) // диспозим
        {
            // Both cleanups run only when disposing is true, which means an explicit Dispose call
            // and not finalization.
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
        /// Order matters. InitializeComponents creates the children, so InitializeEvents would
        /// throw NullReferenceException if it ran first. The SuspendLayout and BeginInit calls
        /// started there are closed by the ResumeLayout and EndInit calls at the end of
        /// InitializeConfigurations, and these must stay paired.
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
            // The Flat style takes effect only because UseDefaultLookAndFeel is turned off next;
            // otherwise the application-wide default look would override it.
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat; // задаем регмет в стиле flat
            this.LookAndFeel.UseDefaultLookAndFeel = false;
        }
        void InitializeComponents()
        {
            // Настравиаем компоненты
            this.MAINLAYOUT = new System.Windows.Forms.TableLayoutPanel();
            this.FIELDSLAYOUT = new System.Windows.Forms.TableLayoutPanel();
            this.PASSWORDBOX = new DevExpress.XtraEditors.TextEdit();
            this.PASSWORDLABEL = new System.Windows.Forms.Label();
            this.LOGINLABEL = new System.Windows.Forms.Label();
            this.LOGINBOX = new DevExpress.XtraEditors.TextEdit();
            this.AUTH_BUTTON = new DevExpress.XtraEditors.SimpleButton();
            this.REGLABEL = new System.Windows.Forms.LinkLabel();
            // Layout is suspended here and resumed at the end of InitializeConfigurations, so the
            // many property changes in between do not each trigger a relayout.
            this.MAINLAYOUT.SuspendLayout();
            this.FIELDSLAYOUT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(PASSWORDBOX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(LOGINBOX.Properties)).BeginInit();
            this.SuspendLayout();
        }
        void InitializeConfigurations()
        {
            // Anchored only left and right, so the block widens with the control while its top
            // stays fixed at 46 pixels.
            this.MAINLAYOUT.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.MAINLAYOUT.ColumnCount = 1;
            this.MAINLAYOUT.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.MAINLAYOUT.Controls.Add(this.FIELDSLAYOUT, 0, 0);
            this.MAINLAYOUT.Controls.Add(this.AUTH_BUTTON, 0, 1);
            this.MAINLAYOUT.Controls.Add(this.REGLABEL, 0, 2);
            this.MAINLAYOUT.Location = new System.Drawing.Point(109, 46);
            this.MAINLAYOUT.Name = "tableLayoutPanel1";
            this.MAINLAYOUT.RowCount = 3;
            // One full-width column with three rows. The fields row takes all leftover height, and
            // the button and link rows are each fixed at 30 pixels, which leaves about 61 of the
            // panel's 121 pixels for the fields.
            this.MAINLAYOUT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.MAINLAYOUT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.MAINLAYOUT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.MAINLAYOUT.Size = new System.Drawing.Size(203, 121);
            this.MAINLAYOUT.TabIndex = 4;
            this.FIELDSLAYOUT.BackColor = System.Drawing.Color.Transparent;
            // Two columns: the first auto-sizes to the widest label and the second takes the
            // remaining width for the edit boxes. Row 0 holds the login pair and row 1 the
            // password pair.
            this.FIELDSLAYOUT.ColumnCount = 2;
            this.FIELDSLAYOUT.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FIELDSLAYOUT.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.FIELDSLAYOUT.Controls.Add(this.PASSWORDBOX, 1, 1);
            this.FIELDSLAYOUT.Controls.Add(this.PASSWORDLABEL, 0, 1);
            this.FIELDSLAYOUT.Controls.Add(this.LOGINLABEL, 0, 0);
            this.FIELDSLAYOUT.Controls.Add(this.LOGINBOX, 1, 0);
            this.FIELDSLAYOUT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FIELDSLAYOUT.Location = new System.Drawing.Point(3, 3);
            this.FIELDSLAYOUT.Name = "TEBLLAYOUT3";
            this.FIELDSLAYOUT.RowCount = 2;
            this.FIELDSLAYOUT.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.FIELDSLAYOUT.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.FIELDSLAYOUT.Size = new System.Drawing.Size(197, 55);
            this.FIELDSLAYOUT.TabIndex = 4;
            this.PASSWORDBOX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PASSWORDBOX.EditValue = "";
            this.PASSWORDBOX.Location = new System.Drawing.Point(89, 29);
            this.PASSWORDBOX.Name = "PASSWORDBOX";
            ((DevExpress.Utils.AppearanceObject)this.PASSWORDBOX.Properties.Appearance).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            // Dark grey text, RGB 50,50,50, shared by both boxes and both labels.
            this.PASSWORDBOX.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            // The Use flags make the appearance apply the Font and ForeColor set above; without
            // them the editor keeps its look-and-feel values.
            this.PASSWORDBOX.Properties.Appearance.Options.UseFont = true;
            this.PASSWORDBOX.Properties.Appearance.Options.UseForeColor = true;
            // Masks each typed character on screen; Password still returns the real text.
            this.PASSWORDBOX.Properties.PasswordChar = '●';
            this.PASSWORDBOX.Size = new System.Drawing.Size(105, 20);
            this.PASSWORDBOX.TabIndex = 3;
            this.PASSWORDLABEL.AutoSize = true;
            this.PASSWORDLABEL.Dock = System.Windows.Forms.DockStyle.Top;
            this.PASSWORDLABEL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.PASSWORDLABEL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.PASSWORDLABEL.Location = new System.Drawing.Point(3, 32);
            this.PASSWORDLABEL.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.PASSWORDLABEL.Name = "LABEL2";
            this.PASSWORDLABEL.Size = new System.Drawing.Size(80, 13);
            this.PASSWORDLABEL.TabIndex = 1;
            this.PASSWORDLABEL.Text = "AUTH_PASSMSG";
            this.PASSWORDLABEL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LOGINLABEL.AutoSize = true;
            this.LOGINLABEL.Dock = System.Windows.Forms.DockStyle.Top;
            this.LOGINLABEL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.LOGINLABEL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.LOGINLABEL.Location = new System.Drawing.Point(3, 6);
            this.LOGINLABEL.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.LOGINLABEL.Name = "LABEL1";
            this.LOGINLABEL.Size = new System.Drawing.Size(80, 13);
            this.LOGINLABEL.TabIndex = 0;
            this.LOGINLABEL.Text = "AUTH_LOGINMSG";
            this.LOGINLABEL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            // Anchored only to the top, so the button stays horizontally centred in its 30-pixel
            // row.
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
            // Hidden until the owner sets ShowRegLink.
            this.REGLABEL.Visible = false;
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            // Font-based scaling against a 6x13 base, so sizes grow in proportion when the
            // control's font is larger.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.MAINLAYOUT);
            this.Name = "AuthorizationControl";
            this.Size = new System.Drawing.Size(453, 256);
            // ResumeLayout(false) ends the suspension without an immediate layout pass, and the
            // explicit PerformLayout then lays out each panel once.
            this.MAINLAYOUT.ResumeLayout(false);
            this.MAINLAYOUT.PerformLayout();
            this.FIELDSLAYOUT.ResumeLayout(false);
            this.FIELDSLAYOUT.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(PASSWORDBOX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(LOGINBOX.Properties)).EndInit();
            // Closes the SuspendLayout that InitializeComponents started on the control itself.
            this.ResumeLayout(false);
        }

        #endregion
    }
}
