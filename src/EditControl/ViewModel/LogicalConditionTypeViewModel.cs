/*
 * Wraps one condition type for display, taking its display name and icon straight from the wrapped
 * type on each read. It also acts as a factory: CreateCondition asks the type for a new model
 * condition and wraps that condition in a fresh LogicalConditionViewModel.
 */
using System.Windows.Automation;
using System.Drawing;

using torneTec.Common.LogicalExpressions;

namespace torneTec.Common.BaseLibraries.LogicalExpressions.EditControl.ViewModel
{
    class LogicalConditionTypeViewModel : ViewModelBase
    {
        #region c'tor
        public LogicalConditionTypeViewModel(ILogicalConditionType logicalConditionType)
        {
            this.logicalConditionType = logicalConditionType;
        }
        #endregion
        public string DisplayName
        {
            get
            {
                return (LogicalConditionType.DisplayName);
            }
        }

        public Icon Icon
        {
            get
            {
                return (LogicalConditionType.Icon);
            } 
        }

        /// <summary>
        /// LogicalConditionTypesViewModel reads this to mirror its own adds and removes into the
        /// model type collection.
        /// </summary>
        internal ILogicalConditionType LogicalConditionType
        {
            get
            {
                return (logicalConditionType);
            }
        }

        /// <summary>
        /// Each call yields a new, separate condition, and the condition is not added to any
        /// collection here.
        /// </summary>
        public LogicalConditionViewModel CreateCondition()
        {
            return new LogicalConditionViewModel(LogicalConditionType.CreateLogicalCondition());
        }
        
        ILogicalConditionType logicalConditionType = null;
    }
}
