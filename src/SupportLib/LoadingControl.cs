/*
 * Shows one centred picture for the current step of a wait. The picture box fills the whole
 * control, and the StatusIcon setter swaps its image among three resources. The constructor sets
 * Planet, so a new control already shows an image before any caller sets one.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SupportLib
{
    /// <summary>
    /// Вид ожидания: значок текущего шага. Текст шага показывает MainSupportControl (OperationText).
    /// </summary>
    public class LoadingControl : XtraUserControl
    {
        /// <summary>
        /// Значок: обмен с сервером, работа на компьютере, готово
        /// </summary>
        public enum IconEnum
        {
            Planet,
            Gears,
            Ok
        }

        private readonly PictureBox statusPictureBox;
        private IconEnum statusIcon;

        public IconEnum StatusIcon
        {
            get { return statusIcon; }
            set
            {
                statusIcon = value;
                // Any value other than Ok or Gears falls through to the Planet image, including a
                // number cast to the enum that is none of its three members.
                statusPictureBox.Image = value == IconEnum.Ok ? Properties.Resources.Ok
                    : value == IconEnum.Gears ? Properties.Resources.Gears : Properties.Resources.Planet;
            }
        }

        public LoadingControl()
        {
            statusPictureBox = new PictureBox();
            statusPictureBox.Dock = DockStyle.Fill;
            statusPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
            Controls.Add(statusPictureBox);
            Appearance.BackColor = Color.White;
            Name = "LoadingControl";
            StatusIcon = IconEnum.Planet;
        }
    }
}
