/*
 * Shows a small fixed login dialog with a two-column table: labels and text boxes on two rows, and
 * the buttons on a third row spanning both columns. OK passes only the HashString result of the
 * password on for storage, never the plain text. Cancel or Escape closes the dialog with
 * DialogResult.Cancel and stores nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Global;
using SupportLib;

// Пространство имён UserAuth (не Global.UserAuth): вызывающий пишет UserAuth.GetAuthCredentials при using Global;
namespace UserAuth
{
    /// <summary>
    /// Запрос логина и пароля пользователя. По "OK" логин и хеш пароля (как при входе в MainSupportControl)
    /// сохраняются в реестре (UserAuthInfo, производитель - настройка Url), откуда их читает вызывающий.
    /// </summary>
    public class GetAuthCredentials : Form
    {
        private readonly TextBox loginTextBox;
        private readonly TextBox passwordTextBox;

        public GetAuthCredentials()
        {
            loginTextBox = new TextBox();
            passwordTextBox = new TextBox();
            passwordTextBox.PasswordChar = '●';
            Button okButton = new Button();
            okButton.Text = "OK";
            okButton.Click += OnOkClick;
            Button cancelButton = new Button();
            cancelButton.Text = "Отмена";
            cancelButton.DialogResult = DialogResult.Cancel;

            TableLayoutPanel table = new TableLayoutPanel();
            table.Dock = DockStyle.Fill;
            table.ColumnCount = 2;
            table.ColumnStyles.Add(new ColumnStyle());
            // The first column is as wide as its labels, and the second takes all the remaining
            // width, so the text boxes stretch with the form.
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            table.Controls.Add(new Label { Text = "Логин (email):", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            table.Controls.Add(loginTextBox, 1, 0);
            table.Controls.Add(new Label { Text = "Пароль:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
            table.Controls.Add(passwordTextBox, 1, 1);
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            // With right-to-left flow, Cancel, the first control added, sits at the right edge,
            // and OK sits to its left.
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Dock = DockStyle.Fill;
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(okButton);
            table.Controls.Add(buttons, 0, 2);
            table.SetColumnSpan(buttons, 2);
            loginTextBox.Dock = passwordTextBox.Dock = DockStyle.Fill;
            Controls.Add(table);

            // Enter fires OK and Escape fires Cancel. The cancel button's own DialogResult closes
            // the modal dialog without reaching OnOkClick.
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new Size(320, 100);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Вход в систему";
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            // Storing happens before DialogResult is set, so if it throws, the dialog stays open.
            // Empty fields are not checked and are stored as they are.
            UserAuthInfo.StoreAuthInfoToRegistry(Global.Properties.Settings.Default.Url, loginTextBox.Text, passwordTextBox.Text.HashString());
            DialogResult = DialogResult.OK;
        }
    }
}
