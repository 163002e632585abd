/*
 * Wires an ICommand to a WinForms menu item or control. The source takes the command's name and
 * enabled state, and its clicks are routed through MyApp.CommandService.GlobalInvoke with the
 * sender and event args.
 */
using System.Windows.Forms;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Command;
using DorlaTo.Platform.ICore;

namespace DorlaTo.Platform.Extensions
{
    public static class CommandExtension
    {
        public static void Bind(this ICommand command, ToolStripItem source)
        {
            source.Text = command.Name;
            source.Enabled = command.Enabled;
            source.Click += (s, e) =>
            {
                MyApp.CommandService.GlobalInvoke(command, new CommandContext(s, e));
            };
            // Any property change re-reads Enabled. The Control overload has no such subscription,
            // so its state is set only once.
            command.PropertyChanged += (s, e) =>
            {
                source.Enabled = command.Enabled;
            };
        }

        public static void Bind(this ICommand command, Control source)
        {
            source.Enabled = command.Enabled;
            source.Text = command.Name;
            source.Click += (s, e) =>
            {
                MyApp.CommandService.GlobalInvoke(command, new CommandContext(s, e));
            };
        }
    }
}
