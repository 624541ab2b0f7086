/*
 * Holds the settings behind the logical expression edit control: the expression manager, the
 * display names for expressions and conditions, the header and title texts, and the visibility and
 * expanded state. Assigning a manager builds a LogicalExpressionManagerViewModel that receives
 * this object, so new expression names can start from LogicalExpressionDisplayName. Each header or
 * title returns its own text when one was set, and otherwise builds it from a display name and a
 * resource format. Changing a display name raises change notices for the texts built on it, so
 * bound views reread them.
 */
using System;
using System.Windows;

namespace torneTec.Common.BaseLibraries.LogicalExpressions.EditControl.ViewModel
{
    internal class LogicalExpressionControlViewModel : ViewModelBase
    {
        /// <summary>
        /// Stays null until LogicalExpressionManager is first assigned, and is replaced on every
        /// non-null assignment after that.
        /// </summary>
        private LogicalExpressionManagerViewModel logicalExpressionManagerViewModel = null;

        /// <summary>
        /// Gets the logical expression manager MVVM object.
        /// </summary>
        public LogicalExpressionManagerViewModel LogicalExpressionManagerViewModel
        {
            get { return this.logicalExpressionManagerViewModel; }
        }


        private torneTec.Common.LogicalExpressions.ILogicalExpressionManager logicalExpressionManager;
        /// <summary>
        /// Gets or sets the logical expression manager.
        /// </summary>
        public torneTec.Common.LogicalExpressions.ILogicalExpressionManager LogicalExpressionManager
        {
            get { return this.logicalExpressionManager; }
            // Null is rejected with ArgumentNullException and leaves the previous manager and view
            // model in place. Each accepted value, even the same manager again, creates a fresh
            // manager view model, so its lazily built lists, commands and current expression start
            // over.
            set
            {
                if (value != null)
                {
                    this.logicalExpressionManager = value;
                    this.logicalExpressionManagerViewModel = new LogicalExpressionManagerViewModel(this.logicalExpressionManager, this);
                    // Both notices are raised because the view model property has no setter and
                    // changes only here.
                    this.OnPropertyChanged("LogicalExpressionManager");
                    this.OnPropertyChanged("LogicalExpressionManagerViewModel");
                }
                else
                {
                    throw new ArgumentNullException("LogicalExpressionManager", Properties.Resources.LogicalExpressionControlViewModel_NullArgument);
                }
            }
        }


        private string logicalExpressionDisplayName = Properties.Resources.LogicalExpressionControlViewModel_LogicalExpressionDisplayName;
        public string LogicalExpressionDisplayName
        {
            get { return this.logicalExpressionDisplayName; }
            set
            {
                this.logicalExpressionDisplayName = value;
                // The headers and titles that build on this name change with it.
                this.OnPropertyChanged("LogicalExpressionDisplayName");
                this.OnPropertyChanged("ExpressionManagerHeader");
                this.OnPropertyChanged("ExpressionTitle");
            }
        }


        private string logicalConditionDisplayName = Properties.Resources.LogicalExpressionControlViewModel_LogicalConditionDisplayName;
        public string LogicalConditionDisplayName
        {
            get { return this.logicalConditionDisplayName; }
            set
            {
                this.logicalConditionDisplayName = value;
                // LogicalConditionHeader, LogicalConditionDetailsHeader and
                // LogicalConditionTypesTitle are built from this name while their own fields are
                // empty, so they are announced too.
                this.OnPropertyChanged("LogicalConditionDisplayName");
                this.OnPropertyChanged("LogicalConditionHeader");
                this.OnPropertyChanged("LogicalConditionDetailsHeader");
                this.OnPropertyChanged("LogicalConditionTypesTitle");
            }
        }


        /// <summary>
        /// An empty field means no override, and the getter then formats the header from
        /// LogicalExpressionDisplayName. Setting null or an empty string returns to the derived
        /// text.
        /// </summary>
        private string expressionManagerHeader = string.Empty;
        public string ExpressionManagerHeader
        {
            get
            {
                string result = this.expressionManagerHeader;

                if (string.IsNullOrEmpty(result))
                {
                    result = string.Format(Properties.Resources.LogicalExpressionControlViewModel_ExpressionManagerHeader, this.LogicalExpressionDisplayName);
                }
                return result;
            }
            set
            {
                this.expressionManagerHeader = value;
                this.OnPropertyChanged("ExpressionManagerHeader");
            }
        }


        /// <summary>
        /// Follows the same override pattern as ExpressionManagerHeader, but the derived text is
        /// formatted from LogicalConditionDisplayName.
        /// </summary>
        private string logicalConditionHeader = string.Empty;
        public string LogicalConditionHeader
        {
            get
            {
                string result = this.logicalConditionHeader;

                if (string.IsNullOrEmpty(result))
                {
                    result = string.Format(Properties.Resources.LogicalExpressionControlViewModel_LogicalConditionHeader, this.LogicalConditionDisplayName);
                }
                return result;
            }
            set
            {
                this.logicalConditionHeader = value;
                this.OnPropertyChanged("LogicalConditionHeader");
            }
        }


        /// <summary>
        /// When this field is empty, the getter formats its own resource text with
        /// LogicalConditionDisplayName.
        /// </summary>
        private string logicalConditionDetailsHeader = string.Empty;
        public string LogicalConditionDetailsHeader
        {
            get
            {
                string result = this.logicalConditionDetailsHeader;

                if (string.IsNullOrEmpty(result))
                {
                    result = string.Format(Properties.Resources.LogicalExpressionControlViewModel_LogicalConditionDetailsHeader, this.LogicalConditionDisplayName);
                }
                return result;
            }
            set
            {
                this.logicalConditionDetailsHeader = value;
                this.OnPropertyChanged("LogicalConditionDetailsHeader");
            }
        }


        private string expressionTitle = string.Empty;
        public string ExpressionTitle
        {
            get
            {
                string result = this.expressionTitle;

                if (string.IsNullOrEmpty(result))
                {
                    // The title falls back to the display name itself, without any resource
                    // format.
                    result = this.LogicalExpressionDisplayName;
                }
                return result;
            }
            set
            {
                this.expressionTitle = value;
                this.OnPropertyChanged("ExpressionTitle");
            }
        }


        /// <summary>
        /// When this field is empty, the getter formats its own resource text with
        /// LogicalConditionDisplayName.
        /// </summary>
        private string logicalConditionTypesTitle = string.Empty;
        public string LogicalConditionTypesTitle
        {
            get
            {
                string result = this.logicalConditionTypesTitle;

                if (string.IsNullOrEmpty(result))
                {
                    result = string.Format(Properties.Resources.LogicalExpressionControlViewModel_LogicalConditionTypesTitle, LogicalConditionDisplayName);
                }
                return result;
            }
            set
            {
                this.logicalConditionTypesTitle = value;
                this.OnPropertyChanged("LogicalConditionTypesTitle");
            }
        }

        /// <summary>
        /// The control view model begins with Visibility.Collapsed and keeps it until a caller
        /// assigns another value.
        /// </summary>
        private Visibility visibility = Visibility.Collapsed;

        public Visibility Visibility
        {
            get => visibility;
            set
            {
                visibility = value;
                OnPropertyChanged(nameof(Visibility));
            }
        }


        /// <summary>
        /// This value is only stored and announced; no code in this class reads it.
        /// </summary>
        private bool isExpanded;

        public bool IsExpanded
        {
            get => isExpanded;
            set
            {
                isExpanded = value;
                OnPropertyChanged(nameof(IsExpanded));
            }
        }

    }
}
