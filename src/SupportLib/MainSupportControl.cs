/*
 * A DevExpress WinForms user control that walks a user through signing in and getting a product
 * license, showing one child panel at a time inside mainPanel. Init must be called before any user
 * action: it creates the UserOperations instance, connects its callbacks in InitEvents, fills in
 * stored credentials and calls Reset. Each step that calls UserOperations first shows the loading
 * panel and then runs the call on a new thread. The matching Done callback uses Invoke to get back
 * to the UI thread and shows the next panel or an error. The steps are sign-in or demo
 * registration, creating the hardware request file, listing purchases, choosing a purchase when
 * there are several, and getting the license, which ends with ProductLicense set and
 * LicenseReceived called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using DevExpress.Utils;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using InstInterface;

namespace SupportLib
{
    /// <summary>
    /// Keeps the whole license flow as a chain of callbacks. Nothing waits on the worker threads;
    /// each Done handler decides which panel to show next.
    /// </summary>
    public class MainSupportControl : XtraUserControl
	{
        // Используемые контролы

        private readonly AuthorizationControl authorizationControl;
        /// <summary>
        /// The child panels are created once in the constructor and reused. ShowControl only moves
        /// them in and out of mainPanel, so values set on them, such as login, IsHash or
        /// LoggedUser, stay between views.
        /// </summary>
        private readonly DemoAuthorizationControl demoAuthorizationControl;
        private readonly LoadingControl loadingControl;
        private readonly LoggedInControl loggedInControl;
        private readonly SelectSaleControl selectSaleControl;

        // Показанный был в режиме демо
        private bool isDemoWithLicense;

        /// <summary>
        /// Null until Init runs. InitEvents and every handler use it, so Init has to be called
        /// before the user can press anything.
        /// </summary>
        private UserOperations userOperations;

        /// <summary>
        /// Set by Init. Handlers read its Manufacturer (the key for stored credentials), Locale and
        /// TypeID.
        /// </summary>
        public ProductDescription CurrentProduct { get; private set; }

        /// <summary>
        /// Static, so it is shared by all instances, and every constructor sets it again. It is
        /// used as the title of the error message boxes.
        /// </summary>
        public static string ControlName { get; set; }

        /// <summary>
        /// Passed as is to CreateHardwareFile when the user asks for a license, so it must be set
        /// before that button is used.
        /// </summary>
        public string HidgenPath { get; set; }

	    /// <summary>
	    /// The child panels are built before InitializeComponent, so they exist before any layout
	    /// or handler code runs.
	    /// </summary>
	    public MainSupportControl() 
		{
		    authorizationControl = new AuthorizationControl();
		    demoAuthorizationControl = new DemoAuthorizationControl();
            loadingControl = new LoadingControl();
		    loggedInControl = new LoggedInControl();
		    selectSaleControl = new SelectSaleControl();

		    InitializeComponent();

            ControlName = "Поддержка";
            Load += MainSupportControl_Load;
        }

        /// <summary>
        /// Reads and writes the maroon label in the first row of the layout table.
        /// </summary>
        public string HeaderText
        {
            get { return headerLabelLayoutControl.Text; }
            set { headerLabelLayoutControl.Text = value; }
        }

        /// <summary>
        /// Текст сообщения для пользователя.
        /// При установке пустого значения текст скрывается
        /// </summary>
        public string OperationText
        {
            get { return statusLabelControl.Text; }
            set
            {
                statusLabelControl.Text = value;
                // An empty or whitespace text hides the label. For example, Reset in demo mode
                // passes "", so the status row disappears.
                statusLabelControl.Visible = !string.IsNullOrWhiteSpace(value);
            }
        }

        /// <summary>
        /// Null after every Reset. Only a successful OnGetLicensesDone sets it, and that happens
        /// before LicenseReceived is called.
        /// </summary>
        public ILicense ProductLicense { get; private set; }

        /// <summary>
        /// Действие, выполняющееся после получения лицензии 
        /// </summary>
        public Action LicenseReceived { get; set; }

        private void MainSupportControl_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }
        }

        /// <summary>
        /// These are delegate assignments, not event subscriptions, so each one replaces any
        /// handler assigned earlier. Because Init creates a new UserOperations each time, the
        /// callbacks are attached to the newest instance.
        /// </summary>
        private void InitEvents()
        {
            authorizationControl.ClickAuthorize = authorizationControl_ClickAuthorize;
            demoAuthorizationControl.ClickAuthorize = demoAuthorizationControl_ClickAuthorize;
            userOperations.GetUserDone = UserOperations_OnGetUserDone;
            userOperations.AddDemoSaleDone = UserOperations_OnAddDemoSaleDone;
            loggedInControl.ClickGetLicense = loggedInControl_ClickGetLicense;
            userOperations.CreateHardwareFileDone = UserOperations_OnCreateHardwareFileDone;
            userOperations.GetAvailableSalesDone = UserOperations_GetAvailableSalesDone;
            selectSaleControl.AccessibilitySelected = selectSaleControl_AccessibilitySelected;
            userOperations.GetLicensesDone = UserOperations_OnGetLicensesDone;
        }

        /// <summary>
        /// Включает необходимый режим отображения (демо/обычный)
        /// </summary>
        /// <param name="product">Продукт DLLc установкой</param>
        /// <param name="isDemoWithLicense">True, если предыдущей лицензией была демо.</param>
        public void Init(ProductDescription product, bool isDemoWithLicense)
        {
            CurrentProduct = product;
            this.isDemoWithLicense = isDemoWithLicense;

            // If Initialized is false, only an error message is shown and Init goes on connecting
            // handlers and showing the sign-in panel.
            userOperations = new UserOperations();
            userOperations.Init();
            if (!userOperations.Initialized)
            {
                InfoMessage.Show(ErrCode.UnknownError, "Не удалось инициализировать операции с пользователями", MessageBoxIcon.Error);
            }

            InitEvents();

            // Заполненим данными об авторизации
            String login;
            String passwordHash;
            // In demo mode the demo panel is prepared. With no stored credentials it is set to
            // registration, otherwise to login with the stored hash.
            if (isDemoWithLicense)
            {
                // Stored credentials hold the password hash, not the plain password, so IsHash is
                // set to stop StartGetDemoUser from hashing it a second time. Without stored
                // credentials the demo panel opens in registration mode.
                if (Global.UserAuthInfo.GetAuthInfoFromRegistry(CurrentProduct.Manufacturer, out login, out passwordHash))
                {
                    demoAuthorizationControl.Login = login;
                    demoAuthorizationControl.Password = passwordHash;
                    demoAuthorizationControl.IsHash = true;
                    demoAuthorizationControl.IsLoginMode = true;
                }
                else
                {
                    demoAuthorizationControl.IsLoginMode = false;
                }
                demoAuthorizationControl.Locale = CurrentProduct.Locale;
            }
            else
            {
                // In normal mode the fields are filled only when credentials are stored. Locale is
                // also set only in this branch, so without stored credentials the panel keeps its
                // earlier values.
                if (Global.UserAuthInfo.GetAuthInfoFromRegistry(CurrentProduct.Manufacturer, out login, out passwordHash))
                {
                    authorizationControl.Login = login;
                    authorizationControl.Password = passwordHash;
                    authorizationControl.IsHash = true;
                    authorizationControl.Locale = CurrentProduct.Locale;
                }
            }

            // Reset runs after prefill, so the first panel shown already holds the stored login.
            Reset();
        }

        /// <summary>
        /// Сбрасываем информационное окно до состояния авторизации.
        /// </summary>
        public void Reset()
        {
            // Clears the license and the user, so a later get-license click with no new sign-in
            // hits the null check in loggedInControl_ClickGetLicense.
            ProductLicense = null;
            loggedInControl.LoggedUser = null;

            if (isDemoWithLicense)
            {
                ShowControl(demoAuthorizationControl, "");
                return;
            }

            ShowControl(authorizationControl, "Вход в систему");
        }

        /// <summary>
        /// Отображает переданный контек в контейнере
        /// </summary>
        /// <param name="control">Контрол, который следует отобразить</param>
        /// <param name="operationText">Информация</param>
        public void ShowControl(Control control, string operationText)
        {
            // Controls.Clear removes the current panel without disposing it, which lets the same
            // panel instance be shown again later. A null control leaves mainPanel empty and only
            // updates the status text.
            OperationText = operationText;

            mainPanel.Controls.Clear();

            if (control == null)
            {
                return;
            }

            mainPanel.Controls.Add(control);
            // Docking to Fill makes the panel take the whole third row of the layout table.
            control.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Builds a single-column table with three rows. The header label is in row 0, the status
        /// label in row 1, and mainPanel is in row 2, which takes the remaining 100 percent of the
        /// height.
        /// </summary>
        private void InitializeComponent() 
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainSupportControl));
            this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.headerLabelControl = new System.Windows.Forms.Label();
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.mainPanel = new DevExpress.XtraEditors.PanelControl();
            this.headerLabelLayoutControl = new DevExpress.XtraEditors.LabelControl();
            this.statusLabelControl = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
            this.mainTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // imageCollection
            // 
            this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
            this.imageCollection.Images.SetKeyName(0, "exclamation-shield_32x32.png");
            this.imageCollection.Images.SetKeyName(1, "shield-exclamation.png");
            // 
            // headerLabelControl
            // 
            this.headerLabelControl.AutoSize = true;
            this.headerLabelControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerLabelControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.headerLabelControl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.headerLabelControl.Location = new System.Drawing.Point(3, 6);
            this.headerLabelControl.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.headerLabelControl.Name = "headerLabelControl";
            this.headerLabelControl.Size = new System.Drawing.Size(212, 13);
            this.headerLabelControl.TabIndex = 3;
            this.headerLabelControl.Text = "Вход в систему";
            this.headerLabelControl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.ColumnCount = 1;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Controls.Add(this.mainPanel, 0, 2);
            this.mainTableLayoutPanel.Controls.Add(this.headerLabelLayoutControl, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.statusLabelControl, 0, 1);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 3;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(405, 268);
            this.mainTableLayoutPanel.TabIndex = 0;
            // 
            // mainPanel
            // 
            this.mainPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 38);
            this.mainPanel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.mainPanel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(405, 230);
            this.mainPanel.TabIndex = 1;
            // 
            // headerLabelLayoutControl
            // 
            this.headerLabelLayoutControl.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.headerLabelLayoutControl.Appearance.ForeColor = System.Drawing.Color.Maroon;
            this.headerLabelLayoutControl.Location = new System.Drawing.Point(3, 3);
            this.headerLabelLayoutControl.Name = "headerLabelLayoutControl";
            this.headerLabelLayoutControl.Size = new System.Drawing.Size(57, 13);
            this.headerLabelLayoutControl.TabIndex = 0;
            this.headerLabelLayoutControl.Text = "headerLabelLayoutControl";
            // 
            // statusLabelControl
            // 
            this.statusLabelControl.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.statusLabelControl.Location = new System.Drawing.Point(3, 22);
            this.statusLabelControl.Name = "statusLabelControl";
            this.statusLabelControl.Size = new System.Drawing.Size(63, 13);
            this.statusLabelControl.TabIndex = 2;
            this.statusLabelControl.Text = "Status";
            // 
            // MainSupportControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainTableLayoutPanel);
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "MainSupportControl";
            this.Size = new System.Drawing.Size(405, 268);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).EndInit();
            this.ResumeLayout(false);

		}

        #region Обработка состояний

        /// <summary>
        /// Shows the loading panel before the thread starts, so the UI is already changed when
        /// OnGetUserDone arrives.
        /// </summary>
        private void authorizationControl_ClickAuthorize()
        {
            loadingControl.StatusIcon = LoadingControl.IconEnum.Planet;
            ShowControl(loadingControl, "Проверка авторизационных данных");
            new Thread(StartGetUser).Start();
        }

        private void demoAuthorizationControl_ClickAuthorize()
        {
            loadingControl.StatusIcon = LoadingControl.IconEnum.Planet;

            // The IsLoginMode flag, set by Init or after UserAlreadyExists, chooses between
            // signing in an existing demo user and registering a new one.
            if (demoAuthorizationControl.IsLoginMode)
            {
                ShowControl(loadingControl, "Проверка авторизационных данных");
                new Thread(StartGetDemoUser).Start();
            }
            else
            {
                ShowControl(loadingControl, "Регистрация демонстрационного режима...");
                new Thread(StartRegisterDemoUser).Start();
            }
        }

        /// <summary>
        /// Guards against a click after Reset has cleared the user. In that case the flow goes back
        /// to the sign-in panel.
        /// </summary>
        private void loggedInControl_ClickGetLicense()
        {
            if (loggedInControl.LoggedUser == null)
            {
                InfoMessage.Show("Отсутствует информация о пользователе", ControlName, MessageBoxIcon.Error);
                Reset();
                return;
            }

            // The gears icon marks the local step of creating the request file. Network steps use
            // the planet icon.
            loadingControl.StatusIcon = LoadingControl.IconEnum.Gears;
            ShowControl(loadingControl, "Получение лицензий...");
            new Thread(StartCreateHardwareFiles).Start();            
        }

        /// <summary>
        /// Called when the user picks one purchase from the list. The result arrives in
        /// UserOperations_OnGetLicensesDone.
        /// </summary>
        private void selectSaleControl_AccessibilitySelected(SaleHardwareAccessibility accessibility)
        {
            loadingControl.StatusIcon = LoadingControl.IconEnum.Planet;
            ShowControl(loadingControl, "Получение лицензии...");
            // LoggedUser is read on the worker thread when the lambda runs, not when the thread is
            // created.
            new Thread(() => userOperations.GetLicenses(loggedInControl.LoggedUser, CurrentProduct, accessibility)).Start();
        }


        /// <summary>
        /// Runs on a worker thread. Invoke runs the body on the UI thread and blocks the caller
        /// until it finishes.
        /// </summary>
        void UserOperations_OnGetUserDone(User user, ErrCode errCode)
        {
            Invoke(new MethodInvoker(() => 
            { 
                if (isDemoWithLicense)
                {
                    // In demo mode a successful sign-in does not show the logged-in panel yet. It
                    // first asks for a demo purchase, and OnAddDemoSaleDone continues the flow.
                    if (user != null)
                    {
                        // Авторизации прошла, значит пароль корректен и будет валиден для текущего продукта
                        Global.UserAuthInfo.StoreAuthInfoToRegistry(CurrentProduct.Manufacturer, user.Login, user.PasswordHash);

                        userOperations.AddDemoSaleForUser(user, CurrentProduct.Locale, CurrentProduct.TypeID);
                        return;
                    }

                    // The account already exists, so the demo panel switches to login mode and
                    // Reset shows it again. The user can then sign in instead of registering.
                    if (errCode == ErrCode.UserAlreadyExists)
                    {
                        demoAuthorizationControl.IsLoginMode = true;
                        Reset();
                        InfoMessage.Show("Авторизация прошла успешно, но информация о пользователе отсутствует",
                            ControlName, MessageBoxIcon.Information);
                        return;
                    }

                    InfoMessage.Show(errCode, ControlName, MessageBoxIcon.Error);
                    Reset();
                    return;
                }

                // A null user is the failure case. The errCode explains it and the flow goes back
                // to the sign-in panel.
                if (user == null)
                {
                    InfoMessage.Show(errCode, ControlName, MessageBoxIcon.Error);
                    Reset();
                    return;
                }

                // Авторизации прошла, значит пароль корректен и будет валиден для текущего продукта
                Global.UserAuthInfo.StoreAuthInfoToRegistry(CurrentProduct.Manufacturer, user.Login, user.PasswordHash);

                loggedInControl.LoggedUser = user;
                ShowControl(loggedInControl, "Авторизация прошла успешно.");
            }));
        }

        /// <summary>
        /// The demo purchase result decides between going back to sign-in (false) and the logged-in
        /// panel (true) with the user passed back here.
        /// </summary>
        void UserOperations_OnAddDemoSaleDone(User user, bool addDemoResult, ErrCode errCode)
        {
            Invoke(new MethodInvoker(() =>
            {
                if (addDemoResult == false)
                {
                    InfoMessage.Show(errCode, ControlName, MessageBoxIcon.Error);
                    Reset();
                    return;
                }

                loggedInControl.LoggedUser = user;
                ShowControl(loggedInControl, "Авторизация прошла успешно.");
            }));
        }

        /// <summary>
        /// On failure the user is kept and the logged-in panel is shown again, so the user can ask
        /// for a license again without signing in.
        /// </summary>
        void UserOperations_OnGetLicensesDone(InstInterface.License license, ErrCode errCode)
        {
            Invoke(new MethodInvoker(() =>
            {
                if (license == null)
                {
                    InfoMessage.Show(errCode, ControlName, MessageBoxIcon.Error);
                    ShowControl(loggedInControl, "Авторизация прошла успешно.");
                    return;
                }

                loadingControl.StatusIcon = LoadingControl.IconEnum.Ok;
                ShowControl(loadingControl, "Открыт доступ к продукту.");

                ProductLicense = license;

                // ProductLicense is assigned before this callback, so the callback can read it.
                if (LicenseReceived != null)
                {
                    LicenseReceived();
                }
            }));
        }

        void UserOperations_OnCreateHardwareFileDone(string base64HidFile)
        {
            Invoke(new MethodInvoker(() =>
            {
                // A null or empty content means the request file was not created; the flow returns to
                // the logged-in view so the user can try again.
                if (String.IsNullOrEmpty(base64HidFile))
                {
                    InfoMessage.Show("Невозможно создать запрос (причина неизвестна)", ControlName, MessageBoxIcon.Error);

                    ShowControl(loggedInControl, "Авторизация прошла успешно.");
                    return;
                }
                loadingControl.StatusIcon = LoadingControl.IconEnum.Planet;
                ShowControl(loadingControl, "Получение лицензии...");
                // The file content is captured in the lambda; available purchases are checked against
                // this request file.
                new Thread(()=> userOperations.GetAvailableSales(loggedInControl.LoggedUser, CurrentProduct, base64HidFile)).Start();
            }));
        }

        /// <summary>
        /// Checks errCode first and reads the list only when there is no error. The count then
        /// picks the next step: 0 shows an error, 1 gets the license at once, and 2 or more (for
        /// example 3) show the selection panel.
        /// </summary>
        private void UserOperations_GetAvailableSalesDone(List<SaleHardwareAccessibility> accessibilities, ErrCode errCode)
        {
            Invoke(new MethodInvoker(() =>
            {
                if (errCode != ErrCode.None)
                {
                    InfoMessage.Show(errCode, ControlName, MessageBoxIcon.Error);
                    ShowControl(loggedInControl, "Авторизация прошла успешно.");
                    return;
                }

                // Если ошибки нет, но список SaleIDs пуст, то пользователь включил продукт, но не приобрел его.
                if (accessibilities.Count == 0)
                {
                    // Replaces ErrCode.None with a specific code so the message tells the user
                    // that nothing was bought for this hardware.
                    errCode = ErrCode.CannotActivateThisHardware;
                    InfoMessage.Show(errCode, ControlName, MessageBoxIcon.Error);
                    ShowControl(loggedInControl, "Авторизация прошла успешно.");
                    return;
                }

                // Если указана только одна покупка, сразу загружаем лицензию
                if (accessibilities.Count == 1)
                {
                    loadingControl.StatusIcon = LoadingControl.IconEnum.Planet;
                    ShowControl(loadingControl, "Получение лицензии...");
                    // The single purchase is passed straight to GetLicenses. SelectSaleControl is
                    // skipped, and the result goes to OnGetLicensesDone as it does after a manual
                    // choice.
                    new Thread(() => userOperations.GetLicenses(loggedInControl.LoggedUser, CurrentProduct, accessibilities[0])).Start();
                    return;
                }

                // The list is handed to the selection panel. The user's choice comes back through
                // selectSaleControl_AccessibilitySelected.
                selectSaleControl.Accessibilities = accessibilities;
                ShowControl(selectSaleControl, "Для работы с данным продуктом необходимо выбрать покупку");
            }));
        }

        #endregion

        #region Запросы

        /// <summary>
        /// Запускается в потоке. Производит авторизацию обычного пользователя.
        /// Результат выполнения обрабатывается
        /// при помощи UserOperations_OnGetUserDone
        /// </summary>
        private void StartGetUser()
        {
            // Runs on a worker thread and reads the panel's properties directly. When IsHash is
            // set, as Init does for stored credentials, the value is already a hash and is passed
            // on unchanged. Otherwise the typed password is hashed with HashString.
            string password = (authorizationControl.IsHash ? authorizationControl.Password : authorizationControl.Password.HashString());
            // Загружает имя и хеш, возвращает через обработчик
            // результата выполнения.
            userOperations.GetUser(authorizationControl.Login, password);
        }

        /// <summary>
        /// Запускается в потоке. Производит авторизацию демо пользователя.
        /// Результат выполнения обрабатывается
        /// при помощи UserOperations_OnGetUserDone
        /// </summary>
        private void StartGetDemoUser()
        {
            // Same rule as StartGetUser, applied to the demo panel's fields.
            string password = (demoAuthorizationControl.IsHash ? demoAuthorizationControl.Password : demoAuthorizationControl.Password.HashString());
            // Загружает имя и хеш, возвращает через обработчик
            // результата выполнения.
            userOperations.GetUser(demoAuthorizationControl.Login, password);
        }

        /// <summary>
        /// Запускается в потоке. Производит регистрацию демо пользователя.
        /// Результат выполнения обрабатывается
        /// при помощи UserOperations_OnGetUserDone
        /// </summary>
        private void StartRegisterDemoUser()
        {
            // Registration sends only the login and the product locale. No password is read from
            // the panel.
            userOperations.RegisterDemoUser(demoAuthorizationControl.Login, CurrentProduct.Locale);
        }

        /// <summary>
        /// Запускается в потоке. Производит создание hardware-файла.
        /// </summary>
        private void StartCreateHardwareFiles() 
		{
            // The hardware file content comes back as a base64 string through
            // UserOperations_OnCreateHardwareFileDone.
            userOperations.CreateHardwareFile(HidgenPath);
        }

        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
		{
			// components holds the image collection created in InitializeComponent.
			if (disposing && (components != null))
			{
                components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

        #region Data of control

        /// <summary>
        /// Designer-created parts. Only headerLabelLayoutControl, statusLabelControl and mainPanel
        /// are used outside InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.Utils.ImageCollection imageCollection;
        private System.Windows.Forms.Label headerLabelControl;
        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        private DevExpress.XtraEditors.LabelControl headerLabelLayoutControl;
        private DevExpress.XtraEditors.PanelControl mainPanel;
        private DevExpress.XtraEditors.LabelControl statusLabelControl;

        #endregion

    }
}
