// Stand-in for DevExpress.Utils (DevExpress is not served here): appearance settings applied to the
// Windows Forms control they belong to, and an image collection over an ImageList.
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }

    public enum WordWrap { Default, Wrap, NoWrap }

    /// <summary>
    /// Font and colours of a control: each value is set on the control at once.
    /// </summary>
    public class AppearanceObject
    {
        private readonly Control _owner;

        public AppearanceObject(Control owner)
        {
            _owner = owner;
            Options = new AppearanceOptions();
            TextOptions = new TextOptions(owner);
        }

        public Font Font { get { return _owner.Font; } set { _owner.Font = value; } }

        public Color ForeColor { get { return _owner.ForeColor; } set { _owner.ForeColor = value; } }

        public Color BackColor { get { return _owner.BackColor; } set { _owner.BackColor = value; } }

        public AppearanceOptions Options { get; private set; }

        public TextOptions TextOptions { get; private set; }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    /// <summary>
    /// Text placement: the horizontal alignment is set on a text box or a label.
    /// </summary>
    public class TextOptions
    {
        private readonly Control _owner;
        private HorzAlignment _hAlignment;

        public TextOptions(Control owner)
        {
            _owner = owner;
        }

        public HorzAlignment HAlignment
        {
            get { return _hAlignment; }
            set
            {
                _hAlignment = value;
                if (_owner is TextBox)
                    ((TextBox)_owner).TextAlign = value == HorzAlignment.Center ? HorizontalAlignment.Center : value == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
                if (_owner is Label)
                    ((Label)_owner).TextAlign = value == HorzAlignment.Center ? ContentAlignment.MiddleCenter : value == HorzAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            }
        }

        public WordWrap WordWrap { get; set; }
    }

    /// <summary>
    /// The images of an ImageCollection as a resource holds them: one strip of square images side by side.
    /// </summary>
    public class ImageCollectionStreamer
    {
        public ImageCollectionStreamer(Stream stream)
        {
            using (Image image = Image.FromStream(stream))
                Strip = new Bitmap(image);
        }

        public Image Strip { get; private set; }
    }

    /// <summary>
    /// Image list of a form, filled from its resource (ImageStream).
    /// </summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        private readonly ImageList _list = new ImageList();

        public ImageCollection(IContainer container)
        {
            container.Add(this);
        }

        public ImageCollectionStreamer ImageStream
        {
            set
            {
                _list.Images.Clear();
                if (value == null)
                    return;
                _list.ImageSize = new Size(value.Strip.Height, value.Strip.Height);
                _list.Images.AddStrip(value.Strip);
            }
        }

        public ImageList.ImageCollection Images { get { return _list.Images; } }

        public void BeginInit() { }

        public void EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _list.Dispose();
            base.Dispose(disposing);
        }
    }
}
