using System.Drawing;
using System.Windows.Forms;

namespace Global.SpecialForms
{
    /// <summary>
    /// Заставка на время шага: показывает текст при создании и закрывается при Dispose
    /// (using (new Splash(текст)) шаг;).
    /// </summary>
    public class Splash : Form
    {
        private readonly Label messageLabel;

        public Splash(string text)
        {
            messageLabel = new Label();
            messageLabel.Dock = DockStyle.Fill;
            messageLabel.TextAlign = ContentAlignment.MiddleCenter;
            messageLabel.Text = text;
            Controls.Add(messageLabel);
            ClientSize = new Size(320, 80);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            Show();
            // Шаг идёт в этом же потоке и сообщений не обрабатывает: рисуем сразу
            Refresh();
        }
    }
}
