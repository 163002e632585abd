using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace DorlaTo.Common.Extension
{
    /// <summary>
    /// Base of the models whose changes are watched: raises PropertyChanged with the name of
    /// the changed member while monitoring is on (MontiorEnable, one switch for all models, so
    /// that loading a project does not count as editing it).
    /// </summary>
    public class DependencyProperty : INotifyPropertyChanged
    {
        /// <summary>
        /// Whether property changes are reported.
        /// </summary>
        public static bool MontiorEnable { get; set; }

        /// <summary>
        /// Id of the record that holds the model's extension fields.
        /// </summary>
        public string PID { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(Expression<Func<object>> property)
        {
            if (MontiorEnable && PropertyChanged != null)
                PropertyChanged.Notify(property);
        }
    }
}
