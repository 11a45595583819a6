// Stands in for the map editor that loads the plug-in: it does the editor's part and no more.
using System;
using System.Windows.Forms;

namespace Host
{
    public class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            // The plug-in is built directly, so its name, author, version and tag types print
            // before any map is opened.
            HEPlugin.HEPlugin plugin = new HEPlugin.HEPlugin();
            Console.WriteLine("Name: " + plugin.PluginName());
            Console.WriteLine("Author: " + plugin.PluginAuthor());
            Console.WriteLine("Version: " + plugin.GetVersion());
            Console.WriteLine("Tag types: " + String.Join(" ", plugin.TagType()));
            if (args.Length > 0)
            {
                plugin.OpenMap(args[0]);
                Console.WriteLine("Opened: " + plugin.GetOpened());
            }
            // A second argument implies a first, so a map is already open here; a non-numeric
            // value makes Int32.Parse throw before the window appears.
            if (args.Length > 1)
            {
                Console.WriteLine("LoadTag: " + plugin.LoadTag(Int32.Parse(args[1])));
            }

            Form window = new Form();
            window.Text = plugin.PluginName();
            // The window is sized to the plug-in control, which it hosts as a child.
            window.ClientSize = plugin.Size;
            window.Controls.Add(plugin);
            Application.Run(window);
            // Application.Run blocks until the window closes; the map is closed only after that,
            // and only if one was opened.
            if (plugin.GetOpened())
            {
                plugin.CloseMap();
                Console.WriteLine("Closed the map");
            }
        }
    }
}
