using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using torneTec.Common.LogicalExpressions;
using torneTec.Common.BaseLibraries.LogicalExpressions.EditControl.ViewModel;



namespace torneTec.Common.BaseLibraries.LogicalExpressions.EditControl
{
    /// <summary>
    /// Interaction logic for LogicalExpressionControl.xaml
    /// </summary>
    public partial class LogicalExpressionControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LogicalExpressionControl"/> class.
        /// </summary>
        public LogicalExpressionControl()
        {
            InitializeComponent();
            
            // The view model is created by its field initializer before this runs, so DataContext
            // is never null.
            DataContext = ViewModel;
            ViewModel.PropertyChanged += ViewModelPropertyChanged;
            Loaded+=OnLoaded;
        }

        private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            // Focus starts on the type list so that Ctrl+N and a double-click work at once.
            listViewLogicalConditionTypes.Focus();
        }

        private void ViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Whenever a manager view model is assigned, the keyboard shortcuts are bound to it
            // again, and again whenever its current expression changes.
            if (e.PropertyName == "LogicalExpressionManagerViewModel")
            {
                ViewModel.LogicalExpressionManagerViewModel.PropertyChanged += ManagerViewModelPropertyChanged;
                BindShortcuts();
            }
        }

        private void ManagerViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "CurrentLogicalExpression" && sender == ViewModel.LogicalExpressionManagerViewModel)
            {
                BindShortcuts();
            }
        }

        private LogicalExpressionViewModel boundLogicalExpression;

        private void BindShortcuts()
        {
            InputBindings.Clear();
            if (boundLogicalExpression != null)
            {
                boundLogicalExpression.PropertyChanged -= CurrentLogicalExpressionOnPropertyChanged;
            }
            boundLogicalExpression = ViewModel.LogicalExpressionManagerViewModel.CurrentLogicalExpression;

            InputBindings.Add(new InputBinding(ViewModel.LogicalExpressionManagerViewModel.AddConditionCommand, new KeyGesture(Key.N, ModifierKeys.Control)));
            // Delete, Ctrl+D, Ctrl+U and the selection handler act on the current expression, so
            // they are bound only while there is one.
            if (boundLogicalExpression != null)
            {
                InputBindings.Add(new InputBinding(boundLogicalExpression.DeleteConditionCommand, new KeyGesture(Key.Delete)));
                InputBindings.Add(new InputBinding(boundLogicalExpression.MoveDownConditionCommand, new KeyGesture(Key.D, ModifierKeys.Control)));
                InputBindings.Add(new InputBinding(boundLogicalExpression.MoveUpConditionCommand, new KeyGesture(Key.U, ModifierKeys.Control)));
                boundLogicalExpression.PropertyChanged += CurrentLogicalExpressionOnPropertyChanged;
            }
        }

        private void CurrentLogicalExpressionOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (propertyChangedEventArgs.PropertyName == "SelectedCondition")
            {
                // Selection changes, including those made through commands, move keyboard focus to
                // the tree so the Delete and Ctrl+U/D shortcuts act on it.
                treeViewExpression.Focus();
            }
        }
        /// <summary>
        /// Gets or sets the expression manager header.
        /// </summary>
        /// <value>
        /// The expression manager header.
        /// </value>
        public string ExpressionManagerHeader
        {
            get
            {
                return (ViewModel.ExpressionManagerHeader);
            }
            set
            {
                ViewModel.ExpressionManagerHeader = value;
            }
        }

        /// <summary>
        /// Gets or sets the name of the group logical expression.
        /// </summary>
        /// <value>
        /// The name of the group logical expression.
        /// </value>
        public string ExpressionTitle
        {
            get
            {
                return (ViewModel.ExpressionTitle);
            }
            set
            {
                ViewModel.ExpressionTitle = value;
            }
        }

        /// <summary>
        /// Gets or sets the logical condition details header.
        /// </summary>
        /// <value>The logical condition details header.</value>
        public string LogicalConditionDetailsHeader
        {
            get
            {
                return (ViewModel.LogicalConditionDetailsHeader);
            }
            set
            {
                ViewModel.LogicalConditionDetailsHeader = value;
            }
        }

        /// <summary>
        /// Gets or sets the display name for the <see cref="torneTec.Common.LogicalExpressions.ILogicalCondition"/> class
        /// that has to be created if one drops an <see cref="torneTec.Common.LogicalExpressions.ILogicalConditionType"/> class
        /// at the collection of <see cref="torneTec.Common.LogicalExpressions.ILogicalCondition"/> classes.
        /// </summary>
        /// <value>The display name of the new logical expression.</value>
        public string LogicalConditionDisplayName
        {
            get
            {
                return (ViewModel.LogicalConditionDisplayName);
            }
            set
            {
                ViewModel.LogicalConditionDisplayName = value;
            }
        }

        /// <summary>
        /// Gets or sets the logical condition header.
        /// </summary>
        /// <value>The logical condition header.</value>
        public string LogicalConditionHeader
        {
            get
            {
                return (ViewModel.LogicalConditionHeader);
            }
            set
            {
                ViewModel.LogicalConditionHeader = value;
            }
        }

        /// <summary>
        /// Gets or sets the logical condition types title.
        /// </summary>
        /// <value>The logical condition types title.</value>
        public string LogicalConditionTypesTitle
        {
            get
            {
                return (ViewModel.LogicalConditionTypesTitle);
            }
            set
            {
                ViewModel.LogicalConditionTypesTitle = value;
            }
        }

        /// <summary>
        /// Gets or sets the display name for the <see cref="torneTec.Common.LogicalExpressions.ILogicalExpression"/> class
        /// that has to be created if one drops an <see cref="torneTec.Common.LogicalExpressions.ILogicalConditionType"/> class
        /// at the collection of <see cref="torneTec.Common.LogicalExpressions.ILogicalExpression"/> classes.
        /// </summary>
        /// <value>
        /// The display name of the new logical expression.
        /// </value>
        public string LogicalExpressionDisplayName
        {
            get
            {
                return (ViewModel.LogicalExpressionDisplayName);
            }
            set
            {
                ViewModel.LogicalExpressionDisplayName = value;
            }
        }

        /// <summary>
        /// Gets or sets the logical expression manager.
        /// </summary>
        /// <value>
        /// The logical expression manager.
        /// </value>
        public ILogicalExpressionManager LogicalExpressionManager
        {
            get
            {
                return (ViewModel.LogicalExpressionManager);
            }
            set
            {
                ViewModel.LogicalExpressionManager = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is expanded.
        /// </summary>
        /// <value>
        /// A value indicating whether this instance is expanded.
        /// </value>
        public LogicalExpressionExpanderState ManagerExpanderState
        {
            get
            {
                // Any visibility other than Visible, such as Hidden or Collapsed, reads back as
                // Invisible.
                LogicalExpressionExpanderState expanderState = LogicalExpressionExpanderState.Invisible;

                if (ViewModel.Visibility == Visibility.Visible)
                {
                    if (ViewModel.IsExpanded)
                    {
                        expanderState = LogicalExpressionExpanderState.Expanded;
                    }
                    else
                    {
                        expanderState = LogicalExpressionExpanderState.Collapsed;
                    }
                }

                return (expanderState);
            }
            set
            {
                switch (value)
                {
                    case LogicalExpressionExpanderState.Invisible:
                        // Invisible also collapses the expander, so showing it again later starts
                        // collapsed unless Expanded is set.
                        ViewModel.Visibility = Visibility.Collapsed;
                        ViewModel.IsExpanded = false;
                        break;
                    case LogicalExpressionExpanderState.Expanded:
                        ViewModel.IsExpanded = true;
                        ViewModel.Visibility = Visibility.Visible;
                        break;
                    case LogicalExpressionExpanderState.Collapsed:
                        ViewModel.IsExpanded = false;
                        ViewModel.Visibility = Visibility.Visible;
                        break;
                }
            }
        }

        private LogicalExpressionControlViewModel logicalExpressionControlViewModel = new LogicalExpressionControlViewModel();
        internal LogicalExpressionControlViewModel ViewModel
        {
            get
            {
                return logicalExpressionControlViewModel;
            }
        }

        private void listViewLogicalConditionTypes_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Double-clicks before any manager is assigned, or while adding isn't possible, are
            // ignored.
            if (ViewModel.LogicalExpressionManagerViewModel!=null && ViewModel.LogicalExpressionManagerViewModel.AddConditionCommand.CanExecute(null))
            {
                ViewModel.LogicalExpressionManagerViewModel.AddConditionCommand.Execute(null);
            }
        }
    }
}
