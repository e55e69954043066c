/*
 * Provides an email-and-password sign-in panel whose layout switches between a login mode and a
 * create-account mode through IsLoginMode. The sign-in button checks the login field against an
 * email pattern, then raises ClickAuthorize. The create-later link fills in a generated demo
 * address and raises ClickAuthorize without that check. Installer commands from a static event are
 * marshalled onto the UI thread, where they fill the fields, switch mode or press sign-in. The
 * subscription made in the constructor is undone in Dispose.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using InstInterface;
using SupportLib.Properties;
using SupportLib.Services;
using CyneRex.InterfacesLibrary.Installer;

namespace SupportLib
{
    public class DemoAuthorizationControl : XtraUserControl
    {
        private bool _isLoginMode;
        /// <summary>
        /// Serves only as a seed source: each create-later click seeds a fresh Random from it.
        /// </summary>
        private readonly Random _random;

        /// <summary>
        /// Raised with no arguments after a valid sign-in or a generated demo login; when null,
        /// both paths do nothing further.
        /// </summary>
        public Action ClickAuthorize;

        /// <summary>
        /// Адрес электронной почты
        /// </summary>
        public string Login
        {
            get { return loginTextEdit.Text; }
            set { loginTextEdit.Text = value; }
        }

        /// <summary>
        /// Пароль
        /// </summary>
        public string Password
        {
            get { return passTextEdit.Text; }
            set { passTextEdit.Text = value; }
        }

        /// <summary>
        /// Язык интерфейса
        /// </summary>
        public string Locale { get; set; }

        /// <summary>
        /// Cleared by every text change in the password box, so a password that was typed or
        /// replaced is no longer flagged as hashed.
        /// </summary>
        public bool IsHash { get; set; }


        /// <summary>
        /// Переключатель панели авторизации
        /// </summary>
        public bool IsLoginMode
        {
            get { return _isLoginMode; }
            // True shows the password row, the reset link and the registration link, and hides the
            // required mark, the create-later link and the no-account panel; false does the
            // reverse. Until this is first assigned, visibility is whatever InitializeComponent
            // set, and the getter returns false.
            set
            {
                _isLoginMode = value;
                if (value)
                {
                    loginMarkLabel.Visible = false;
                    passwordLabel.Visible = true;
                    passTextEdit.Visible = true;
                    registrationLinkLabel.Visible = true;
                    loginLinkLabel.Visible = false;
                    createAccountLaterLinkLabel.Visible = false;
                    resetPasswordlinkLabel.Visible = true;
                    createAccountTableLayoutPanel.Visible = false;
                }
                else
                {
                    loginMarkLabel.Visible = true;
                    passwordLabel.Visible = false;
                    passTextEdit.Visible = false;
                    registrationLinkLabel.Visible = false;
                    loginLinkLabel.Visible = true;
                    createAccountLaterLinkLabel.Visible = true;
                    resetPasswordlinkLabel.Visible = false;
                    createAccountTableLayoutPanel.Visible = true;
                }
            }
        }


        /// <summary>
        /// Product Type Id
        /// </summary>
        public string ProductTypeId { get; set; }


        /// <summary>
        /// .ctor
        /// </summary>
        public DemoAuthorizationControl()
        {
            InitializeComponent();

            _random = new Random();


            passTextEdit.TextChanged += OnPasswordTextChanged;

            loginLinkLabel.Click += OnLoginLinkClick;
            registrationLinkLabel.Click += OnRegistrationLinkClick;

            signInButtonControl.Click += OnSignInButtonClick;

            resetPasswordlinkLabel.Click += OnResetPasswordLinkClick;

            createAccountLaterLinkLabel.Click += OnCreateLaterLinkClick;

            // The handler is subscribed to a static event and unsubscribed in Dispose, so the
            // service keeps no reference to a disposed control.
            InstallerService.OnCommand += OnInstallerCommand;
        }

        /// <summary>
        /// Обработчик кнопки эмуляции полной, ознакомительной лицензии
        /// </summary>
        void OnCreateLaterLinkClick(Object sender, EventArgs e)
        {
            var random = new Random(_random.Next());
            loginTextEdit.Text = "demo" + random.Next() + "@demo.example";
            if (ClickAuthorize != null)
                ClickAuthorize();
        }

        /// <summary>
        /// Обработчик ссылки восстановления пароля
        /// </summary>
        void OnResetPasswordLinkClick(Object sender, EventArgs e)
        {
            // Anything other than "ru" in any letter case selects the en site; "RU" gives ru and
            // "de" gives en.
            string siteLocale = Locale.ToLowerInvariant() == "ru" ? "ru" : "en";
            Process.Start("http://" + siteLocale + ".demoaccount.team");
        }

        /// <summary>
        /// Обработчик ссылки <к созданию аккаунта>
        /// </summary>
        void OnRegistrationLinkClick(Object sender, EventArgs e)
        {
            IsLoginMode = false;
        }

        /// <summary>
        /// Обработчик ссылки <уже регистрировался>
        /// </summary>
        void OnLoginLinkClick(Object sender, EventArgs e)
        {
            IsLoginMode = true;
        }

        /// <summary>
        /// Обработчик события ввода символов в поле пароля
        /// </summary>
        void OnPasswordTextChanged(Object sender, EventArgs e)
        {
            IsHash = false;
        }

        /// <summary>
        /// Нажатие кнопки "Войти" в демо-режиме
        /// </summary>
        private void OnSignInButtonClick(object sender, EventArgs e)
        {
            // On failure an error box is shown and ClickAuthorize is not raised.
            if (!CheckEmail())
            {
                InfoMessage.Show(Resources.a_SignInControl_Invalid_Email, "", MessageBoxIcon.Error);
                return;
            }
            if (ClickAuthorize != null)
                ClickAuthorize();
        }

        private bool CheckEmail()
        {
            var emailTemplate = new Regex(@"^([\w-]+\.)*?[\w-]+@[\w-]+\.([\w-]+\.)*?[\w]+$");
            return emailTemplate.IsMatch(loginTextEdit.Text);
        }


        private void OnInstallerCommand(Object sender, ServiceCommandArgs e)
        {
            #region Обработка входящих данных

            // Commands other than these three are ignored.
            switch (e.Command)
            {
                case InstallerServiceCommand.UserAuth:
                    try
                    {
                        // Invoke runs the delegate on the control's UI thread and waits for it; if
                        // it throws, for example because the handle is not yet created, the error
                        // message is logged and the command is dropped.
                        Invoke(new MethodInvoker(() => Login = e.Argument));
                    }
                    catch (Exception ex)
                    {
                        Logger.WriteE("Ошибка обработки команды установщика " + e.Command + ": " + ex.Message);
                    }
                    break;
                case InstallerServiceCommand.UserLogIn:
                    try
                    {
                        Invoke(new MethodInvoker(() =>
                        {
                            // Switches to login mode first, so the password box is visible before
                            // it is filled; filling it clears IsHash.
                            OnLoginLinkClick(null, null);
                            Password = e.Argument;
                        }));
                    }
                    catch (Exception ex)
                    {
                        Logger.WriteE("Ошибка обработки команды установщика " + e.Command + ": " + ex.Message);
                    }
                    break;
                case InstallerServiceCommand.UserSignIn:
                    try
                    {
                        // Runs the same email check as a click, so an invalid login here shows the
                        // error box instead of raising ClickAuthorize.
                        Invoke(new MethodInvoker(() => OnSignInButtonClick(null, null)));
                    }
                    catch (Exception ex)
                    {
                        Logger.WriteE("Ошибка обработки команды установщика " + e.Command + ": " + ex.Message);
                    }
                    break;
            }

            #endregion
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            // Unsubscribing only when disposing is explicitly requested matches the constructor's
            // subscription and lets the static event release this instance.
            if (disposing)
                InstallerService.OnCommand -= OnInstallerCommand;
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Rows 0 and 10 of the inner grid each take 50 percent, which centres the login box,
        /// password box, button and links vertically. The outer grid's 50 percent side columns
        /// centre that grid horizontally.
        /// </summary>
        private void InitializeComponent()
        {
            this.authControlsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.loginMarkLabel = new System.Windows.Forms.Label();
            this.loginLabel = new System.Windows.Forms.Label();
            this.passTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.loginLinkLabel = new System.Windows.Forms.LinkLabel();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.createAccountLaterLinkLabel = new System.Windows.Forms.LinkLabel();
            this.loginTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.registrationLinkLabel = new System.Windows.Forms.LinkLabel();
            this.resetPasswordlinkLabel = new System.Windows.Forms.LinkLabel();
            this.createAccountTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.noAccountLabel = new System.Windows.Forms.Label();
            this.noAccountMarkLabel = new System.Windows.Forms.Label();
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.authTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.signInButtonControl = new DevExpress.XtraEditors.SimpleButton();
            this.authControlsTableLayoutPanel.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.passTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loginTextEdit.Properties)).BeginInit();
            this.createAccountTableLayoutPanel.SuspendLayout();
            this.mainTableLayoutPanel.SuspendLayout();
            this.authTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // authControlsTableLayoutPanel
            //
            this.authControlsTableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.authControlsTableLayoutPanel.ColumnCount = 1;
            this.authControlsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.authControlsTableLayoutPanel.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.authControlsTableLayoutPanel.Controls.Add(this.passTextEdit, 0, 4);
            this.authControlsTableLayoutPanel.Controls.Add(this.loginLinkLabel, 0, 7);
            this.authControlsTableLayoutPanel.Controls.Add(this.passwordLabel, 0, 3);
            this.authControlsTableLayoutPanel.Controls.Add(this.createAccountLaterLinkLabel, 0, 8);
            this.authControlsTableLayoutPanel.Controls.Add(this.signInButtonControl, 0, 5);
            this.authControlsTableLayoutPanel.Controls.Add(this.loginTextEdit, 0, 2);
            this.authControlsTableLayoutPanel.Controls.Add(this.registrationLinkLabel, 0, 9);
            this.authControlsTableLayoutPanel.Controls.Add(this.resetPasswordlinkLabel, 0, 6);
            this.authControlsTableLayoutPanel.Location = new System.Drawing.Point(116, 0);
            this.authControlsTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.authControlsTableLayoutPanel.Name = "authControlsTableLayoutPanel";
            this.authControlsTableLayoutPanel.RowCount = 11;
            this.authControlsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.authControlsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.authControlsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.authControlsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.authControlsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.authControlsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.authControlsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.authControlsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.authControlsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.authControlsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.authControlsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.authControlsTableLayoutPanel.Size = new System.Drawing.Size(220, 293);
            this.authControlsTableLayoutPanel.TabIndex = 0;
            //
            // tableLayoutPanel2
            //
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.loginMarkLabel, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.loginLabel, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 26);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(220, 21);
            this.tableLayoutPanel2.TabIndex = 1;
            //
            // loginMarkLabel
            //
            this.loginMarkLabel.AutoSize = true;
            this.loginMarkLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.loginMarkLabel.ForeColor = System.Drawing.Color.Salmon;
            this.loginMarkLabel.Location = new System.Drawing.Point(165, 3);
            this.loginMarkLabel.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.loginMarkLabel.Name = "loginMarkLabel";
            this.loginMarkLabel.Size = new System.Drawing.Size(16, 15);
            this.loginMarkLabel.TabIndex = 2;
            this.loginMarkLabel.Text = "*";
            this.loginMarkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // loginLabel
            //
            this.loginLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.loginLabel.AutoSize = true;
            this.loginLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.loginLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.loginLabel.Location = new System.Drawing.Point(39, 3);
            this.loginLabel.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.loginLabel.Name = "loginLabel";
            this.loginLabel.Size = new System.Drawing.Size(126, 15);
            this.loginLabel.TabIndex = 1;
            this.loginLabel.Text = "Логин (email):";
            this.loginLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // passTextEdit
            //
            this.passTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.passTextEdit.EditValue = "";
            this.passTextEdit.Location = new System.Drawing.Point(6, 109);
            this.passTextEdit.Margin = new System.Windows.Forms.Padding(6);
            this.passTextEdit.Name = "passTextEdit";
            this.passTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.passTextEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.passTextEdit.Properties.Appearance.Options.UseFont = true;
            this.passTextEdit.Properties.Appearance.Options.UseForeColor = true;
            this.passTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.passTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.passTextEdit.Properties.PasswordChar = '●';
            this.passTextEdit.Size = new System.Drawing.Size(208, 22);
            this.passTextEdit.TabIndex = 3;
            //
            // loginLinkLabel
            //
            this.loginLinkLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.loginLinkLabel.AutoSize = true;
            this.loginLinkLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.loginLinkLabel.LinkColor = System.Drawing.Color.RoyalBlue;
            this.loginLinkLabel.Location = new System.Drawing.Point(34, 204);
            this.loginLinkLabel.Margin = new System.Windows.Forms.Padding(3);
            this.loginLinkLabel.Name = "loginLinkLabel";
            this.loginLinkLabel.Size = new System.Drawing.Size(152, 16);
            this.loginLinkLabel.TabIndex = 8;
            this.loginLinkLabel.TabStop = true;
            this.loginLinkLabel.Text = "Уже регистрировался";
            //
            // passwordLabel
            //
            this.passwordLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.passwordLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.passwordLabel.Location = new System.Drawing.Point(82, 84);
            this.passwordLabel.Margin = new System.Windows.Forms.Padding(3);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(56, 16);
            this.passwordLabel.TabIndex = 1;
            this.passwordLabel.Text = "Пароль:";
            this.passwordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // createAccountLaterLinkLabel
            //
            this.createAccountLaterLinkLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.createAccountLaterLinkLabel.AutoSize = true;
            this.createAccountLaterLinkLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.createAccountLaterLinkLabel.LinkColor = System.Drawing.Color.RoyalBlue;
            this.createAccountLaterLinkLabel.Location = new System.Drawing.Point(24, 226);
            this.createAccountLaterLinkLabel.Margin = new System.Windows.Forms.Padding(3);
            this.createAccountLaterLinkLabel.Name = "createAccountLaterLinkLabel";
            this.createAccountLaterLinkLabel.Size = new System.Drawing.Size(171, 16);
            this.createAccountLaterLinkLabel.TabIndex = 7;
            this.createAccountLaterLinkLabel.TabStop = true;
            this.createAccountLaterLinkLabel.Text = "Создать позже";
            this.createAccountLaterLinkLabel.Visible = false;
            //
            // loginTextEdit
            //
            this.loginTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.loginTextEdit.EditValue = "";
            this.loginTextEdit.Location = new System.Drawing.Point(6, 53);
            this.loginTextEdit.Margin = new System.Windows.Forms.Padding(6);
            this.loginTextEdit.Name = "loginTextEdit";
            this.loginTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.loginTextEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.loginTextEdit.Properties.Appearance.Options.UseFont = true;
            this.loginTextEdit.Properties.Appearance.Options.UseForeColor = true;
            this.loginTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.loginTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.loginTextEdit.Size = new System.Drawing.Size(208, 22);
            this.loginTextEdit.TabIndex = 2;
            //
            // registrationLinkLabel
            //
            this.registrationLinkLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.registrationLinkLabel.AutoSize = true;
            this.registrationLinkLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.registrationLinkLabel.LinkColor = System.Drawing.Color.RoyalBlue;
            this.registrationLinkLabel.Location = new System.Drawing.Point(4, 248);
            this.registrationLinkLabel.Margin = new System.Windows.Forms.Padding(3);
            this.registrationLinkLabel.Name = "registrationLinkLabel";
            this.registrationLinkLabel.Size = new System.Drawing.Size(211, 16);
            this.registrationLinkLabel.TabIndex = 9;
            this.registrationLinkLabel.TabStop = true;
            this.registrationLinkLabel.Text = "Регистрация";
            //
            // resetPasswordlinkLabel
            //
            this.resetPasswordlinkLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.resetPasswordlinkLabel.AutoSize = true;
            this.resetPasswordlinkLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.resetPasswordlinkLabel.LinkColor = System.Drawing.Color.RoyalBlue;
            this.resetPasswordlinkLabel.Location = new System.Drawing.Point(43, 182);
            this.resetPasswordlinkLabel.Margin = new System.Windows.Forms.Padding(3);
            this.resetPasswordlinkLabel.Name = "resetPasswordlinkLabel";
            this.resetPasswordlinkLabel.Size = new System.Drawing.Size(134, 16);
            this.resetPasswordlinkLabel.TabIndex = 10;
            this.resetPasswordlinkLabel.TabStop = true;
            this.resetPasswordlinkLabel.Text = "Восстановить";
            //
            // createAccountTableLayoutPanel
            //
            this.createAccountTableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.createAccountTableLayoutPanel.ColumnCount = 2;
            this.createAccountTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.createAccountTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.createAccountTableLayoutPanel.Controls.Add(this.noAccountLabel, 1, 0);
            this.createAccountTableLayoutPanel.Controls.Add(this.noAccountMarkLabel, 0, 0);
            this.createAccountTableLayoutPanel.Location = new System.Drawing.Point(0, 293);
            this.createAccountTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.createAccountTableLayoutPanel.Name = "createAccountTableLayoutPanel";
            this.createAccountTableLayoutPanel.RowCount = 1;
            this.createAccountTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.createAccountTableLayoutPanel.Size = new System.Drawing.Size(453, 33);
            this.createAccountTableLayoutPanel.TabIndex = 3;
            //
            // noAccountLabel
            //
            this.noAccountLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.noAccountLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.noAccountLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.noAccountLabel.Location = new System.Drawing.Point(22, 3);
            this.noAccountLabel.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.noAccountLabel.Name = "noAccountLabel";
            this.noAccountLabel.Size = new System.Drawing.Size(431, 27);
            this.noAccountLabel.TabIndex = 1;
            this.noAccountLabel.Text = "Пользователь с таким Email отсутствует";
            //
            // noAccountMarkLabel
            //
            this.noAccountMarkLabel.AutoSize = true;
            this.noAccountMarkLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.noAccountMarkLabel.ForeColor = System.Drawing.Color.Salmon;
            this.noAccountMarkLabel.Location = new System.Drawing.Point(0, 3);
            this.noAccountMarkLabel.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.noAccountMarkLabel.Name = "noAccountMarkLabel";
            this.noAccountMarkLabel.Size = new System.Drawing.Size(16, 16);
            this.noAccountMarkLabel.TabIndex = 2;
            this.noAccountMarkLabel.Text = "*";
            this.noAccountMarkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // mainTableLayoutPanel
            //
            this.mainTableLayoutPanel.ColumnCount = 1;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Controls.Add(this.authTableLayoutPanel, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.createAccountTableLayoutPanel, 0, 1);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 2;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(453, 326);
            this.mainTableLayoutPanel.TabIndex = 4;
            //
            // authTableLayoutPanel
            //
            this.authTableLayoutPanel.ColumnCount = 3;
            this.authTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.authTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.authTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.authTableLayoutPanel.Controls.Add(this.authControlsTableLayoutPanel, 1, 0);
            this.authTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.authTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.authTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.authTableLayoutPanel.Name = "authTableLayoutPanel";
            this.authTableLayoutPanel.RowCount = 1;
            this.authTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.authTableLayoutPanel.Size = new System.Drawing.Size(453, 293);
            this.authTableLayoutPanel.TabIndex = 5;
            //
            // signInButtonControl
            //
            this.signInButtonControl.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.signInButtonControl.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.signInButtonControl.Appearance.Options.UseFont = true;
            this.signInButtonControl.Image = global::SupportLib.Properties.Resources.SignInButton;
            this.signInButtonControl.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.signInButtonControl.Location = new System.Drawing.Point(53, 143);
            this.signInButtonControl.Margin = new System.Windows.Forms.Padding(6);
            this.signInButtonControl.Name = "signInButtonControl";
            this.signInButtonControl.Size = new System.Drawing.Size(114, 30);
            this.signInButtonControl.TabIndex = 6;
            this.signInButtonControl.Text = "Продолжить";
            //
            // DemoAuthorizationControl
            //
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainTableLayoutPanel);
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "DemoAuthorizationControl";
            this.Size = new System.Drawing.Size(453, 326);
            this.authControlsTableLayoutPanel.ResumeLayout(false);
            this.authControlsTableLayoutPanel.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.passTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loginTextEdit.Properties)).EndInit();
            this.createAccountTableLayoutPanel.ResumeLayout(false);
            this.createAccountTableLayoutPanel.PerformLayout();
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.authTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Stays null unless designer components are added; Dispose checks for null before
        /// disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel authControlsTableLayoutPanel;
        private System.Windows.Forms.Label passwordLabel;
        private DevExpress.XtraEditors.SimpleButton signInButtonControl;
        private System.Windows.Forms.LinkLabel createAccountLaterLinkLabel;
        private System.Windows.Forms.LinkLabel loginLinkLabel;
        private DevExpress.XtraEditors.TextEdit passTextEdit;
        private System.Windows.Forms.Label loginLabel;
        private DevExpress.XtraEditors.TextEdit loginTextEdit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label loginMarkLabel;
        private System.Windows.Forms.TableLayoutPanel createAccountTableLayoutPanel;
        private System.Windows.Forms.Label noAccountLabel;
        private System.Windows.Forms.Label noAccountMarkLabel;
        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel authTableLayoutPanel;
        private System.Windows.Forms.LinkLabel registrationLinkLabel;
        private System.Windows.Forms.LinkLabel resetPasswordlinkLabel;
    }
}
