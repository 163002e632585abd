/*
 * Wraps a Person model in a view model whose properties read and write straight through to that
 * model, with attributes marking which change notifications each setter raises. Each read of a
 * command property builds a new command: one opens a small window titled with a running counter,
 * the other publishes a Message through an event aggregator assigned from outside. A separate
 * product class keeps its Roles value behind a check that throws until a value is set.
 */
using System;
using System.Windows.Forms;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Core.Models;
using DorlaTo.Platform.Core.Event;


namespace DorlaTo.Core.VModel
{
    public class TestProductModel
    {
        public string Name;
        public DateTime Expiry;
        public Decimal Price;
        public String[] Sizes;

        private string _roles;
        /// <summary>
        /// Reading Roles before any assignment throws, and assigning null restores that state.
        /// </summary>
        public string Roles
        {
            get { if (_roles == null) throw new Exception("Roles not loaded!"); return _roles; }
            set { _roles = value; }
        }
    }

    public class TestViewModel : ViewModel,IEventPublisher
    {
        public TestViewModel()
        {
            // Model is assigned before BirthDate is set, so the forwarding properties below have
            // an object to act on.
            this.Model = new Person();
            Model.BirthDate = DateTime.Now;
        }

        /// <summary>
        /// FullName is derived from both names, so a change to either one also notifies FullName.
        /// </summary>
        [Notify, Notify("FullName")]
        public string FirstName
        {
            get
            {
                return Model.FirstName;
            }
            set
            {
                Model.FirstName = value;
            }
        }

        [Notify, Notify("FullName")]
        public string LastName
        {
            get
            {
                return Model.LastName;
            }
            set
            {
                Model.LastName = value;
            }
        }

        [Notify]
        public string Email
        {
            get
            {
                return Model.Email;
            }
            set
            {
                Model.Email = value;
            }
        }

        [Notify]
        public DateTime BirthDate
        {
            get
            {
                return Model.BirthDate;
            }
            set
            {
                Model.BirthDate = value;
            }
        }

        public string FullName
        {
            get
            {
                return Model.FullName;
            }
        }

        /// <summary>
        /// Every command from ShowNotification captures this field, so the counter keeps running
        /// across commands: the first window's title ends in ":0", the next in ":1".
        /// </summary>
        int count = 0;
        public Platform.ICore.ICommand ShowNotification
        {
            get
            {
                return new Platform.Core.Command.ActionCommand(
                    "save",
                    () => { return true; },
                    () =>
                    {
                        Form p = new Form();
                        p.Name = "test";
                        p.Text = p.GetHashCode() + ":" + count;
                        count++;
                        p.Size = new System.Drawing.Size(100, 200);
                        p.Show();
                    }
                );
            }
        }

        public Platform.ICore.ICommand ShowMessage
        {
            get
            {
                return new Platform.Core.Command.ActionCommand(
                    "message",
                    () => { return true; },
                    () =>
                    {
                        Message msg = new Message();
                        msg.Data = "test data";
                        // EventAggregator is set only through its public setter, so it must be
                        // assigned before this command runs.
                        EventAggregator.Publish(msg);
                    }
                );
            }
        }
        public Platform.Core.Event.IEventAggregator EventAggregator { get; set; }

    }

    public class Message
    {
        public string Data { get; set; }
    }
}
