/*
 * Shared static state: the nav bar colour behind the status bar, and the file loader the Android
 * activity registers.
 */
using System.IO;
using Xamarin.Forms;

namespace Velrivel.Views.Base
{
    public static class Settings
    {
        public static Color SectionBackColorForNavBar;
    }
}

namespace Velrivel.Views.Interfaces
{
    public interface IFile
    {
        Stream LoadFile(string fileName);
    }

    public static class Interface
    {
        public static IFile File;
    }
}
