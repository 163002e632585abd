/*
 * Contract for a disposable command identified by a CommandID, with a name, an enabled flag, a
 * free Tag, and property-change notifications.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using DorlaTo.Platform.Core.Command;

namespace DorlaTo.Platform.ICore
{
    public interface ICommand : INotifyPropertyChanged, IDisposable
    {
        CommandID CommandID { get; }

        string Name { get; }

        bool Enabled { get; }

        object Tag { get; set; }

        void Execute(CommandContext commandContext);

        bool IsDisposed { get; }
        /// <summary>
        /// Attaches the handler that receives CommandContextEventArgs.
        /// </summary>
        void BindHandler(EventHandler<CommandContextEventArgs> execute);
    }
}
