// Stand-ins for three WPF types (System.Windows.Media.SolidColorBrush, BitmapSource and
// BitmapImage). WPF does not run on these machines and is not rebuilt: the view objects only hold
// these values, so each is a plain, empty class.
namespace System.Windows.Media
{
    /// <summary>
    /// Empty stand-in for WPF's solid colour brush.
    /// </summary>
    public class SolidColorBrush
    {
    }
}

namespace System.Windows.Media.Imaging
{
    /// <summary>
    /// Empty stand-in for WPF's bitmap source.
    /// </summary>
    public class BitmapSource
    {
    }

    /// <summary>
    /// Empty stand-in for WPF's bitmap image.
    /// </summary>
    public class BitmapImage
    {
    }
}
