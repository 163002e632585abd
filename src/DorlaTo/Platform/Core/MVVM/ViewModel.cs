using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace DorlaTo.Platform.Core.MVVM
{
    /// <summary>
    /// Raises PropertyChanged for the property (or for the named property) when the property is set
    /// through a binding of its view model.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class NotifyAttribute : Attribute
    {
        public NotifyAttribute(string propertyName = null)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; private set; }
    }

    /// <summary>
    /// Base of the view models: change notification, the controls bound to each property, and the
    /// validation of the DataAnnotations rules on its properties.
    /// </summary>
    public class ViewModel : INotifyPropertyChanged, IDisposable
    {
        private readonly Dictionary<string, string> _messages = new Dictionary<string, string>();
        private readonly Dictionary<string, object> _attachedControls = new Dictionary<string, object>();

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called when the view bound to this model is disposed; a view model overrides it to
        /// unhook its events.
        /// </summary>
        public virtual void Dispose()
        {
        }

        /// <summary>
        /// Raised after each Validate.
        /// </summary>
        public event EventHandler Validated;

        /// <summary>
        /// The messages of the last Validate, by property name.
        /// </summary>
        public IDictionary<string, string> Messages
        {
            get { return _messages; }
        }

        /// <summary>
        /// The control bound to each property, where errors are shown.
        /// </summary>
        public IDictionary<string, object> AttachedControls
        {
            get { return _attachedControls; }
        }

        /// <summary>
        /// The messages of the last Validate, one a line; empty when valid.
        /// </summary>
        public string Error
        {
            get { return string.Join(Environment.NewLine, _messages.Values.ToArray()); }
        }

        public IList<ValidationResult> Validate()
        {
            var results = new List<ValidationResult>();
            Validator.TryValidateObject(this, new ValidationContext(this, null, null), results, true);
            _messages.Clear();
            foreach (var result in results)
            {
                foreach (var member in result.MemberNames.DefaultIfEmpty(string.Empty))
                {
                    if (!_messages.ContainsKey(member))
                        _messages[member] = result.ErrorMessage;
                }
            }
            OnValidated();
            return results;
        }

        protected virtual void OnValidated()
        {
            if (Validated != null) Validated(this, EventArgs.Empty);
        }

        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void OnPropertyChanged<T>(Expression<Func<T>> property)
        {
            OnPropertyChanged(ViewModelExtensions.MemberName(property.Body));
        }

        /// <summary>
        /// The property changed, and with it the properties its [Notify] attributes name.
        /// </summary>
        internal void NotifyChanged(string propertyName)
        {
            var property = GetType().GetProperty(propertyName);
            var notifies = property == null ? new NotifyAttribute[0]
                : (NotifyAttribute[])property.GetCustomAttributes(typeof(NotifyAttribute), true);
            if (notifies.Length == 0) return;
            foreach (var name in notifies.Select(n => n.PropertyName ?? propertyName).Distinct())
                OnPropertyChanged(name);
        }
    }

    public static class ViewModelExtensions
    {
        /// <summary>
        /// Binds a property of the control to a property of the view model, e.g.
        /// ViewModel.Bind(txtPassword, c => c.Text, vm => vm.Password). With attachControl the
        /// control is where the errors of that property are shown.
        /// </summary>
        public static Binding Bind<TViewModel, TControl, TControlValue, TValue>(this TViewModel viewModel, TControl control,
            Expression<Func<TControl, TControlValue>> controlProperty, Expression<Func<TViewModel, TValue>> viewModelProperty,
            bool formattingEnabled = true, DataSourceUpdateMode updateMode = DataSourceUpdateMode.OnPropertyChanged, bool attachControl = true)
            where TViewModel : ViewModel
            where TControl : Control
        {
            string controlMember = MemberName(controlProperty.Body);
            string dataMember = MemberName(viewModelProperty.Body);
            var binding = new Binding(controlMember, viewModel, dataMember, formattingEnabled, updateMode);
            binding.BindingComplete += (s, e) =>
            {
                if (e.BindingCompleteContext == BindingCompleteContext.DataSourceUpdate && e.BindingCompleteState == BindingCompleteState.Success)
                    viewModel.NotifyChanged(dataMember);
            };
            control.DataBindings.Add(binding);
            if (attachControl)
                viewModel.AttachedControls[dataMember] = control;
            return binding;
        }

        internal static string MemberName(Expression body)
        {
            var unary = body as UnaryExpression;
            if (unary != null) body = unary.Operand;
            var member = body as MemberExpression;
            if (member == null)
                throw new ArgumentException("需要属性表达式", "body");
            return member.Member.Name;
        }
    }
}
