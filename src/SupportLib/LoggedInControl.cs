/*
 * Shows the current user's login beside a caption and forwards clicks on the license button to a
 * callback supplied by the host. Setting LoggedUser refreshes the label at once; when the
 * installer service reports that a plugin connected, the control replays the button click, so the
 * same callback runs in both cases.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using InstInterface;
using SupportLib.Services;
using CyneRex.InterfacesLibrary.Installer;

namespace SupportLib
{
    public partial class LoggedInControl : XtraUserControl
    {
        #region Private fields

        private User _LoggedUser;
        private Action _ClickGetLicense;

        #endregion

        #region Properties

        /// <summary>
        /// Returns currenlty logged-in User or null
        /// </summary>
        public User LoggedUser
        {
            get { return this._LoggedUser; }
            set
            {
                // The label is refreshed on every assignment so its text always matches the stored
                // user.
                this._LoggedUser = value;
                UpdateUsernameString();
            }
        }

        public Action ClickGetLicense { get => _ClickGetLicense; set => _ClickGetLicense = value; }

        #endregion
        #region Constructors

        public LoggedInControl()
        {
            InitializeComponent();

            // The subscription is to a static event of the service, raised outside this control.
            InstallerService.OnCommand += new EventHandler<ServiceCommandArgs>(InstallerService_OnCommand);
        }

        private void InstallerService_OnCommand(object sender, ServiceCommandArgs e)
        {
            if (e.Command == InstallerServiceCommand.PluginConnected)
            {

                try
                {
                    // Invoke runs the click on the control's UI thread; any exception from Invoke
                    // or the callback is caught and logged.
                    this.Invoke((MethodInvoker)delegate { this._btnGetLicense_Click(null, null); });
                }
                catch (Exception) { Logger.WriteE("ошибка при открытии браузера!"); }
            }
        }



        private void UpdateUsernameString()
        {
            // A null user clears the label instead of leaving the previous login shown.
            if (this._LoggedUser == null)
            {
                this._lblUsername.Text = "";
                return;
            }
            this._lblUsername.Text = this._LoggedUser.Login;
        }

        private void _btnGetLicense_Click(object sender, EventArgs e)
        {
            // With no callback assigned, both a click and a plugin connection do nothing.
            if (this.ClickGetLicense != null)
                this.ClickGetLicense();
        }
        #endregion
    }
}
