/*
 * Defines the contract for a page add-in, either windowed or windowless: it is initialized with an
 * IPrivoTia, exposes a title, image, help page and preferred width, and the host can parent, dock
 * and show it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZaldeLio;
namespace ObriVik
{

    public enum AddInTypes
    {
        Windowed,
        Windowless
    }

    public interface INavPage
	{
        bool Initialize(IPrivoTia IprivoTia);
        void ShowPage(bool bShow);
        AddInTypes AddInType { get; }
        string Title { get; }
        Image Image { get; }
        Control Parent { get; set; }
        DockStyle Dock { get; set; }
        event EventHandler PreferredWidthChanged;
        string HelpPage { get; }

        int PreferredWidth { get; }
    }
}
