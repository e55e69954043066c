// Stand-in for DevExpress.LookAndFeel (DevExpress is not served here): the style a control asks for.
// Windows Forms draws its own controls, so the style is kept and changes nothing.
namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat }

    public class UserLookAndFeel
    {
        public LookAndFeelStyle Style { get; set; }

        public bool UseDefaultLookAndFeel { get; set; } = true;
    }
}
