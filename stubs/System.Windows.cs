// Stand-in for the two Silverlight types that the shared code uses, for the
// build here only: the phone has the real System.Windows.Visibility and
// MessageBox. MessageBox.Show prints its text instead of showing it.
namespace System.Windows
{
    public enum Visibility
    {
        Visible,
        Collapsed
    }

    public static class MessageBox
    {
        public static void Show(string messageBoxText)
        {
            Console.WriteLine(messageBoxText);
        }
    }
}
