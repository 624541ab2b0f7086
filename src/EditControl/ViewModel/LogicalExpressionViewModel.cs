/*
 * Wraps one ILogicalExpression for editing. It passes the name and the modified flag through to
 * the expression and presents its condition tree through a lazily built
 * LogicalConditionsViewModel. Selection lives in the IsSelected flags of the condition view
 * models, so SelectedCondition is found and set by walking the whole tree with a stack. Delete,
 * move up and move down start from the selected condition's ParentCollection and change it. They
 * then call Update on every sibling in that list so their IsFirst values refresh.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using torneTec.Common.LogicalExpressions;

namespace torneTec.Common.BaseLibraries.LogicalExpressions.EditControl.ViewModel
{
    internal class LogicalExpressionViewModel : ViewModelBase
    {
        public LogicalExpressionViewModel(ILogicalExpression logicalExpression)
        {
            this.logicalExpression = logicalExpression;
        }



        /// <summary>
        /// Created on first access and reused; the enabled state depends on SelectedCondition.
        /// </summary>
        private RelayCommand deleteConditionCommand;
        public ICommand DeleteConditionCommand
        {
            get
            {
                return this.deleteConditionCommand
                    ?? (this.deleteConditionCommand = new RelayCommand(param => this.DeleteConditionCommandExecute(),
                                    param => this.DeleteConditionCommandCanExecute()));
            }
        }


        /// <summary>
        /// Read from and written to the expression's Modified flag. The manager view model enables
        /// Save and Save As only while this is true.
        /// </summary>
        public bool IsModified
        {
            get
            {
                return this.LogicalExpression.Modified;
            }
            set
            {
                this.LogicalExpression.Modified = value;
                this.OnPropertyChanged("IsModified");
            }
        }


        private LogicalConditionsViewModel logicalConditions;
        /// <summary>
        /// Gets the logical conditions of the logical expression.
        /// </summary>
        public LogicalConditionsViewModel LogicalConditions
        {
            get
            {
                if (this.logicalConditions == null)
                {
                    // Built once. Its SelectionChanged event is forwarded as a SelectedCondition
                    // change, so views reread the selection whenever the list reports one.
                    this.logicalConditions = new LogicalConditionsViewModel(this.LogicalExpression.LogicalConditions, true);
                    this.logicalConditions.SelectionChanged += this.ConditionSelectionChanged;
                }

                return this.logicalConditions;
            }
        }

        private RelayCommand moveDownConditionCommand;
        public ICommand MoveDownConditionCommand
        {
            get
            {
                if (this.moveDownConditionCommand == null)
                {
                    this.moveDownConditionCommand = new RelayCommand(param => this.MoveDownConditionCommandExecute(),
                                    param => this.MoveDownConditionCommandCanExecute());
                }
                return this.moveDownConditionCommand;
            }
        }

        private RelayCommand moveUpConditionCommand;
        public ICommand MoveUpConditionCommand
        {
            get
            {
                if (this.moveUpConditionCommand == null)
                {
                    this.moveUpConditionCommand = new RelayCommand(param => this.MoveUpConditionCommandExecute(),
                                    param => this.MoveUpConditionCommandCanExecute());
                }
                return this.moveUpConditionCommand;
            }
        }


        public string Name
        {
            get
            {
                return this.LogicalExpression.Name;
            }
            set
            {
                // Null and empty names are rejected before the expression is touched, so the
                // expression keeps its previous name.
                if (string.IsNullOrEmpty(value))
                {
                    throw new ArgumentException(Properties.Resources.LogicalExpressionManager_CreateNewExpression_InvalidName);
                }
                this.LogicalExpression.Name = value;
                this.OnPropertyChanged("Name");
            }
        }


        /// <summary>
        /// Gets or sets the selected condition.
        /// </summary>
        public LogicalConditionViewModel SelectedCondition
        {
            get
            {
                LogicalConditionViewModel selectedLogicalCondition = null;

                // Looking for the selected logical condition.
                Stack<LogicalConditionViewModel> logicalConditions = new Stack<LogicalConditionViewModel>(this.LogicalConditions);
                // The Stack constructor pushes the top-level conditions in order, so the last one
                // is examined first. A selected node ends the search; any other node has its
                // children pushed. Example: with A and then group B holding C, the order is B, C,
                // A. If several nodes are selected, the first one found in this order is returned;
                // with none selected, the result is null.
                while (logicalConditions.Count > 0)
                {
                    LogicalConditionViewModel logicalCondition = logicalConditions.Pop();
                    if (logicalCondition != null)
                    {
                        if (logicalCondition.IsSelected == true)
                        {
                            selectedLogicalCondition = logicalCondition;
                            break;
                        }
                        else
                        {
                            foreach (LogicalConditionViewModel child in logicalCondition.LogicalConditions)
                            {
                                logicalConditions.Push(child);
                            }
                        }
                    }
                }

                return selectedLogicalCondition;
            }
            set
            {
                // Settings all to not selected.
                Stack<LogicalConditionViewModel> logicalConditions = new Stack<LogicalConditionViewModel>(this.LogicalConditions);
                // Every node is visited, so only a node equal to the assigned value ends up
                // selected and null clears the selection. Each IsSelected assignment raises its
                // own notice, but this setter raises no SelectedCondition notice.
                while (logicalConditions.Count > 0)
                {
                    LogicalConditionViewModel logicalCondition = logicalConditions.Pop();
                    if (logicalCondition != null)
                    {
                        logicalCondition.IsSelected = (logicalCondition == value);
                        foreach (LogicalConditionViewModel child in logicalCondition.LogicalConditions)
                        {
                            logicalConditions.Push(child);
                        }
                    }
                }
            }
        }

        private ILogicalExpression logicalExpression = null;
        /// <summary>
        /// Gets the store control condition.
        /// </summary>
        internal ILogicalExpression LogicalExpression
        {
            get { return this.logicalExpression; }
        }

        private void ConditionSelectionChanged(object newSelection)
        {
            this.OnPropertyChanged("SelectedCondition");
        }


        private bool DeleteConditionCommandCanExecute()
        {
            // Enabled whenever a condition is selected anywhere in the tree, whether it sits at
            // the top level or is nested.
            bool result = false;

            // Enabled if a condition is selected.
            LogicalConditionViewModel selectedLogicalCondition = this.SelectedCondition;
            if (selectedLogicalCondition != null)
            {
                result = true;
            }

            return result;
        }

        private void DeleteConditionCommandExecute()
        {
            LogicalConditionViewModel selectedLogicalCondition = this.SelectedCondition;
            if (selectedLogicalCondition != null)
            {
                // The condition is removed from the list that holds it, which for a nested
                // condition is its group's list rather than the top level.
                LogicalConditionsViewModel parentConditions = selectedLogicalCondition.ParentCollection;
                if (parentConditions != null)
                {
                    int selectedIndex = parentConditions.IndexOf(selectedLogicalCondition);
                    if (selectedIndex > -1)
                    {
                        parentConditions.RemoveAt(selectedIndex);
                        if (parentConditions.Count > 0)
                        {
                            // Example: with four siblings, removing index 2 leaves a Count of 3
                            // and selects index 1, the condition before it; removing index 0
                            // selects the new first item. When the list becomes empty, no new
                            // selection is set and SelectedCondition becomes null.
                            int newIndex;
                            if (selectedIndex == 0 && parentConditions.Count >= 1)
                            {
                                newIndex = 0;
                            }
                            else if (selectedIndex <= parentConditions.Count)
                            {
                                newIndex = selectedIndex - 1;
                            }
                            else
                            {
                                newIndex = parentConditions.Count - 1;
                            }

                            this.SelectedCondition = parentConditions[newIndex];
                        }

                        // The remaining siblings re-announce IsFirst because removing index 0
                        // gives the list a new first item. SelectedCondition is announced
                        // explicitly because its setter raises no notice.
                        this.UpdateChildren(parentConditions);
                        this.OnPropertyChanged("SelectedCondition");
                    }
                }
            }
        }


        private bool MoveDownConditionCommandCanExecute()
        {
            bool result = false;

            LogicalConditionViewModel selectedLogicalCondition = this.SelectedCondition;
            if (selectedLogicalCondition != null)
            {
                LogicalConditionsViewModel parentConditions = selectedLogicalCondition.ParentCollection;
                // Disabled when the selected condition is the last item of its own list.
                if (parentConditions != null && parentConditions[parentConditions.Count - 1] != selectedLogicalCondition)
                {
                    result = true;
                }
            }

            return result;
        }

        private void MoveDownConditionCommandExecute()
        {
            LogicalConditionViewModel selectedLogicalCondition = this.SelectedCondition;
            if (selectedLogicalCondition != null)
            {
                LogicalConditionsViewModel parentConditions = selectedLogicalCondition.ParentCollection;
                if (parentConditions != null)
                {
                    // The wrapped conditions collection is reordered first. The view model entry
                    // is then moved one position with Move, so both lists keep the same order.
                    parentConditions.LogicalConditions.MoveDown(selectedLogicalCondition.LogicalCondition);

                    int oldIndex = parentConditions.IndexOf(selectedLogicalCondition);
                    parentConditions.Move(oldIndex, oldIndex + 1);

                    this.UpdateChildren(parentConditions);
                }
            }
        }

        private void UpdateChildren(LogicalConditionsViewModel viewModel)
        {
            // Update raises IsFirst on each condition, and IsFirst is computed from that
            // condition's index in ParentCollection.
            foreach (LogicalConditionViewModel condition in viewModel)
            {
                condition.Update();
            }
        }

        private bool MoveUpConditionCommandCanExecute()
        {
            bool result = false;

            LogicalConditionViewModel selectedLogicalCondition = this.SelectedCondition;
            if (selectedLogicalCondition != null)
            {
                LogicalConditionsViewModel parentConditions = selectedLogicalCondition.ParentCollection;
                // Disabled when the selected condition is the first item of its own list, so a
                // move to index -1 is not offered.
                if (parentConditions != null && parentConditions[0] != selectedLogicalCondition)
                {
                    result = true;
                }
            }

            return result;
        }


        private void MoveUpConditionCommandExecute()
        {
            LogicalConditionViewModel selectedLogicalCondition = this.SelectedCondition;
            if (selectedLogicalCondition != null)
            {
                LogicalConditionsViewModel parentConditions = selectedLogicalCondition.ParentCollection;
                if (parentConditions != null)
                {
                    // Uses the same two-step reorder as moving down, one position toward the
                    // start.
                    parentConditions.LogicalConditions.MoveUp(selectedLogicalCondition.LogicalCondition);

                    int oldIndex = parentConditions.IndexOf(selectedLogicalCondition);
                    parentConditions.Move(oldIndex, oldIndex - 1);

                    this.UpdateChildren(parentConditions);
                }
            }
        }
    }
}
