// Stand-in for the commercial control suite's shared appearance and option types (see README).
namespace Infragistics.Win
{
    /// <summary>Look of an element; only the image is kept.</summary>
    public class Appearance
    {
        public object Image { get; set; }
    }

    public enum DefaultableBoolean { Default, True, False }

    public enum AutoCompleteMode { None, Suggest, Append, SuggestAppend }

    public enum UIElementBorderStyle { Default, None, Solid, Etched }
}
