using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using torneTec.Common.LogicalExpressions;
using System.ComponentModel;

namespace torneTec.Common.BaseLibraries.LogicalExpressions.EditControl.ViewModel
{
    [SuppressMessage("Microsoft.Reliability", "CA2001:AvoidCallingProblematicMethods", Justification = "Debug message, resource ist not necessary")]
    internal class LogicalConditionViewModel : ViewModelBase
    {
        /// <summary>
        /// Wraps one condition for binding; property changes raised by the wrapped condition are
        /// relayed to the view only when it implements INotifyPropertyChanged.
        /// </summary>
        public LogicalConditionViewModel(ILogicalCondition logicalCondition)
        {
            this.logicalCondition = logicalCondition;

            // Conditions that do not raise change notifications still work, but the view only sees
            // new values after it reads them again.
            if (this.logicalCondition is INotifyPropertyChanged)
            {
                (this.logicalCondition as INotifyPropertyChanged).PropertyChanged += LogicalCondtionPropertyChanged;
            }
        }


        /// <summary>
        /// Gets the condition text of the logical condition.
        /// </summary>
        public string ConditionText
        {
            get { return this.LogicalCondition.ConditionText; }
        }


        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="LogicalCondition"/> is enabled.
        /// </summary>
        public bool Enabled
        {
            get { return this.LogicalCondition.Enabled; }
            set
            {
                this.LogicalCondition.Enabled = value;
            }
        }


        /// <summary>
        /// Gets the icon which is associated to the logical condition for visualization purposes.
        /// </summary>
        public Icon Icon
        {
            get { return this.LogicalCondition.Icon; }
        }

        /// <summary>
        /// Determines if the condition is inverted, e.g. ! <condition>.
        /// </summary>
        public bool Inverted
        {
            get { return this.LogicalCondition.Inverted; }
            set
            {
                this.LogicalCondition.Inverted = value;
            }
        }


        /// <summary>
        /// Gets a value indicating whether this instance is the first logical condition in
        /// the collection.
        /// </summary>
        public bool IsFirst
        {
            get
            {
                // ParentCollection must be set before this is read, otherwise it throws; IndexOf
                // returns -1 for an item not in the collection, so that reads as not first.
                int index = this.ParentCollection.IndexOf(this);
                return (index.Equals(0));
            }
        }


        /// <summary>
        /// Gets a value indicating whether this instance is of type <see cref="ILogicalConditionGroup"/>.
        /// </summary>
        public bool IsGroup
        {
            get
            {
                return (this.LogicalCondition is ILogicalConditionGroup);
            }
        }


        private bool isSelected;
        /// <summary>
        /// Gets or sets the IsSeleted.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return this.isSelected;
            }
            set
            {
                this.isSelected = value;
                this.OnPropertyChanged("IsSelected");
            }
        }


        private ILogicalCondition logicalCondition = null;
        /// <summary>
        /// Gets the store control condition.
        /// </summary>
        public ILogicalCondition LogicalCondition
        {
            get { return this.logicalCondition; }
        }


        private LogicalConditionsViewModel logicalConditions;
        /// <summary>
        /// Gets the logical conditions of the logical expression.
        /// </summary>
        public LogicalConditionsViewModel LogicalConditions
        {
            get
            {
                // Created once on first read. Every condition gets a collection, even one that is
                // not a group, so bindings and the selection search never meet null.
                if (this.logicalConditions == null)
                {
                    // A logical condition is not always a logical condition group.
                    // For the editing ether the logical conditions of this logical condition or null will be passed.
                    ILogicalConditions logicalConditions = null;

                    ILogicalConditionGroup logicalConditionGroup = this.LogicalCondition as ILogicalConditionGroup;
                    if (logicalConditionGroup != null)
                    {
                        logicalConditions = logicalConditionGroup.LogicalConditions;
                    }

                    // A non-group condition passes null here, so the collection it gets stays
                    // empty.
                    this.logicalConditions = new LogicalConditionsViewModel(logicalConditions, true);
                    // A selection change inside a nested group is passed up as a LogicalConditions
                    // change, so the owning expression can pick it up.
                    this.logicalConditions.SelectionChanged += this.ConditionsSelectionChanged;
                }

                return this.logicalConditions;
            }
        }

        /// <summary>
        /// Gets or sets the type of the logical expression.
        /// </summary>
        public LogicalOperator LogicalOperator
        {
            get { return this.LogicalCondition.LogicalOperator; }
            set { this.LogicalCondition.LogicalOperator = value; }
        }


        private LogicalConditionsViewModel parentCollection;
        /// <summary>
        /// Gets or sets the parent collection.
        /// </summary>
        public LogicalConditionsViewModel ParentCollection
        {
            get { return this.parentCollection; }
            set { this.parentCollection = value; }
        }


        /// <summary>
        /// Updates the logical condition.
        /// </summary>
        public void Update()
        {
            // To refresh the GUI only this properites must be updated.
            this.OnPropertyChanged("IsFirst");
        }

        private void ConditionsSelectionChanged(object newSelection)
        {
            this.OnPropertyChanged("LogicalConditions");
        }

        /// <summary>
        /// Called when [logical condtion property changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void LogicalCondtionPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only these four names are relayed; other properties of the condition do not reach
            // the view.
            switch (e.PropertyName)
            {
                case "Enabled":
                    this.OnPropertyChanged("Enabled");
                    break;

                case "Inverted":
                    this.OnPropertyChanged("Inverted");
                    break;

                case "LogicalOperator":
                    this.OnPropertyChanged("LogicalOperator");
                    break;

                case "ConditionText":
                    this.OnPropertyChanged("ConditionText");
                    break;

                default:
                    break;
            }
        }
    }
}
