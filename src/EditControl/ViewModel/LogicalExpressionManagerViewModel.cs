/*
 * Drives the expression list and its commands. It wraps an ILogicalExpressionManager and exposes
 * lazily built view models for the manager's expressions and condition types. It also tracks the
 * current expression in step with the manager's own current expression. Each command is built on
 * first access and then reused, and WPF re-queries its can-execute check through CommandManager.
 * Adding an expression may first offer to save the current one, then names, wraps and appends the
 * new expression and makes it current; adding a condition places it according to the current
 * expression's selection.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Input;
using torneTec.Common.LogicalExpressions;
using System.Linq;

namespace torneTec.Common.BaseLibraries.LogicalExpressions.EditControl.ViewModel
{
    internal class LogicalExpressionManagerViewModel : ViewModelBase
    {
        private LogicalExpressionControlViewModel logicalExpressionControlViewModel;

        /// <summary>
        /// Without a control view model, new expressions are named from the fixed "New Expression"
        /// base.
        /// </summary>
        public LogicalExpressionManagerViewModel(ILogicalExpressionManager logicalExpressionManager)
        {
            this.logicalExpressionManager = logicalExpressionManager;
        }

        public LogicalExpressionManagerViewModel(ILogicalExpressionManager logicalExpressionManager,
            LogicalExpressionControlViewModel logicalExpressionControlViewModel)
        {
            this.logicalExpressionManager = logicalExpressionManager;
            this.logicalExpressionControlViewModel = logicalExpressionControlViewModel;
        }


        private RelayCommand addCommand;
        public ICommand AddCommand
        {
            get
            {
                // Created on first access and then reused, so every binding shares one command
                // instance.
                return this.addCommand 
                    ?? (this.addCommand = new RelayCommand(param => this.AddCommandExecute(), 
                                    param => this.AddCommandCanExecute()));
            }
        }


        private RelayCommand addConditionCommand;
        public ICommand AddConditionCommand
        {
            get
            {
                return this.addConditionCommand
                    ?? (this.addConditionCommand = new RelayCommand(param => this.AddConditionCommandExecute(),
                                    param => this.AddConditionCommandCanExecute()));
            }
        }


        private LogicalExpressionViewModel currentLogicalExpression = null;
        /// <summary>
        /// Gets or sets the current logical expression.
        /// </summary>
        public LogicalExpressionViewModel CurrentLogicalExpression
        {
            get
            {
                // Filled lazily from the manager's current expression, with the wrapper that
                // LogicalExpressions holds for it; once a wrapper exists it is not rebuilt, even if
                // the manager changes its current expression later.
                if (this.currentLogicalExpression == null && this.LogicalExpressionManager.CurrentLogicalExpression != null)
                {
                    this.currentLogicalExpression = this.LogicalExpressions.FirstOrDefault(item => item.LogicalExpression == this.LogicalExpressionManager.CurrentLogicalExpression)
                        ?? new LogicalExpressionViewModel(this.LogicalExpressionManager.CurrentLogicalExpression);
                }
                return this.currentLogicalExpression;
            }
            // The manager is updated in the same step, so after each assignment its current
            // expression is the wrapped expression, or null when null is assigned.
            set
            {
                this.currentLogicalExpression = value;

                if (this.currentLogicalExpression != null)
                {
                    this.LogicalExpressionManager.CurrentLogicalExpression = this.currentLogicalExpression.LogicalExpression;
                }
                else
                {
                    this.LogicalExpressionManager.CurrentLogicalExpression = null;
                }
                this.OnPropertyChanged("CurrentLogicalExpression");
            }
        }
        

        private RelayCommand deleteCommand;
        public ICommand DeleteCommand
        {
            get
            {
                return this.deleteCommand
                    ?? (this.deleteCommand = new RelayCommand(param => this.DeleteCommandExecute(),
                                    param => this.DeleteCommandCanExecute()));
            }
        }


        LogicalConditionTypesViewModel logicalConditionTypes;
        /// <summary>
        /// Gets the logical condition types.
        /// </summary>
        /// <value>The logical condition types.</value>
        public LogicalConditionTypesViewModel LogicalConditionTypes
        {
            get
            {
                // Built once, on first access, from the manager's condition types.
                return this.logicalConditionTypes
                    ?? (this.logicalConditionTypes = new LogicalConditionTypesViewModel(this.LogicalExpressionManager.LogicalConditionTypes));
            }
        }


        private LogicalExpressionsViewModel logicalExpressions;
        /// <summary>
        /// Gets the logical expressions.
        /// </summary>
        /// <value>The logical expressions.</value>
        public LogicalExpressionsViewModel LogicalExpressions
        {
            get
            {
                // Built once from the manager's expressions. This wrapper list is what the editor
                // adds to and removes from, and LogicalExpressionsViewModel passes each change on
                // to the manager's collection.
                return this.logicalExpressions
                    ?? (this.logicalExpressions = new LogicalExpressionsViewModel(this.LogicalExpressionManager.LogicalExpressions));
            }
        }


        private ILogicalExpressionManager logicalExpressionManager;
        /// <summary>
        /// Gets the store control LogicalExpressionManager.
        /// </summary>
        internal ILogicalExpressionManager LogicalExpressionManager
        {
            get { return this.logicalExpressionManager; }
        }


        private RelayCommand saveAsCommand;
        public ICommand SaveAsCommand
        {
            get
            {
                return this.saveAsCommand
                    ?? (this.saveAsCommand = new RelayCommand(param => this.SaveAsCommandExecute(),
                                    param => this.SaveAsCommandCanExecute()));
            }
        }


        private RelayCommand saveCommand;
        public ICommand SaveCommand
        {
            get
            {
                return this.saveCommand
                    ?? (this.saveCommand = new RelayCommand(param => this.SaveCommandExecute(),
                                    param => this.SaveCommandCanExecute()));
            }
        }

        /// <summary>
        /// Chosen in the condition type list; AddConditionCommand stays disabled while this is
        /// null.
        /// </summary>
        private LogicalConditionTypeViewModel selectedConditionType = null;
        /// <summary>
        /// Gets or sets the selected condition type for a new logical condition.
        /// </summary>
        public LogicalConditionTypeViewModel SelectedConditionType
        {
            get { return this.selectedConditionType; }
            set
            {
                this.selectedConditionType = value;
                this.OnPropertyChanged("SelectedConditionType");
            }
        }


        /// <summary>
        /// Adding an expression is always allowed; AddCommandExecute deals with an unsaved current
        /// expression itself.
        /// </summary>
        private bool AddCommandCanExecute()
        {
            bool result = true;


            return result;
        }

        private void AddCommandExecute()
        {
            // Only a modified current expression leads to a prompt. Answering No keeps that
            // expression in the list with its changes, and the new expression still becomes
            // current.
            if (this.CurrentLogicalExpression != null && this.CurrentLogicalExpression.IsModified)
            {
                MessageBoxResult saveChanges = MessageBox.Show("Save the current expression?", "Save", MessageBoxButton.YesNo);
                if (MessageBoxResult.Yes == saveChanges)
                {
                    // Runs the save command directly, without asking its CanExecute first;
                    // SaveCommandExecute ignores the argument.
                    this.SaveCommand.Execute(this.CurrentLogicalExpression);
                }
            }

            // The manager creates the expression under a name that no wrapper in
            // LogicalExpressions carries yet.
            ILogicalExpression logicalExpression = this.LogicalExpressionManager.CreateNewExpression(this.GetUniqueExpressionName());
            LogicalExpressionViewModel vm = new LogicalExpressionViewModel(logicalExpression);
            // The new wrapper is added to the list before it is made current, so the setter points
            // the manager at an expression the list already holds.
            this.LogicalExpressions.Add(vm);
            this.CurrentLogicalExpression = vm;
        }


        private bool AddConditionCommandCanExecute()
        {
            // Adding is only possible if a condition type is selected and there is a current
            // expression.
            if (this.SelectedConditionType == null || this.CurrentLogicalExpression == null)
            {
                return false;
            }

            return true;
        }

        private void AddConditionCommandExecute()
        {
            // CanExecute makes sure a type is selected and CurrentLogicalExpression is set.
            LogicalConditionViewModel logicalCondition = this.SelectedConditionType.CreateCondition();

            // Placement works as follows: with a group selected, the condition goes into that
            // group. With a plain condition selected, or nothing selected, it goes into the
            // expression's top-level list, even when the selected condition sits inside a group.
            if (this.CurrentLogicalExpression.SelectedCondition != null)
            {
                if (this.CurrentLogicalExpression.SelectedCondition.IsGroup)
                {
                    this.CurrentLogicalExpression.SelectedCondition.LogicalConditions.Add(logicalCondition);
                }
                else
                {
                    this.CurrentLogicalExpression.LogicalConditions.Add(logicalCondition);
                }
            }
            else
            {
                this.CurrentLogicalExpression.LogicalConditions.Add(logicalCondition);
            }

            // Selecting the new condition clears the selection flag on every other condition in
            // the tree.
            this.CurrentLogicalExpression.SelectedCondition = logicalCondition;
            
        }


        private bool DeleteCommandCanExecute()
        {
            // Only execute if an expression is selected.
            return (this.CurrentLogicalExpression != null);
        }

        private void DeleteCommandExecute()
        {
            // The current expression is cleared before removal, which also sets the manager's
            // current expression to null. The getter then returns null until something is
            // assigned, because the manager no longer has a current expression to look up.
            var activeExpression = this.CurrentLogicalExpression;
            if (activeExpression != null)
            {
                this.CurrentLogicalExpression = null;

                this.LogicalExpressions.Remove(activeExpression);
            }
        }

        /// <summary>
        /// Gets the unique expression name.
        /// </summary>
        /// <returns></returns>
        private string GetUniqueExpressionName()
        {
            string expressionName = "New Expression";

            // When a control view model is present, its display name replaces the fixed base.
            if (this.logicalExpressionControlViewModel != null)
            {
                expressionName = this.logicalExpressionControlViewModel.LogicalExpressionDisplayName;
            }
            string baseName = expressionName;
            // Numbering starts at 2, because the bare base is the first candidate. With "E" and
            // "E#2" already present, both of those fail and "E#3" is returned.
            int index = 2;

            while (this.IsExpressionNameUnique(expressionName) == false)
            {
                expressionName = string.Format("{0}#{1}", baseName, index);
                index++;
            }

            return expressionName;
        }

        private bool IsExpressionNameUnique(string name)
        {
            // Uses ordinal, case-sensitive string inequality, so "e" and "E" count as different
            // names; an empty list makes every name unique.
            return this.LogicalExpressions.All(item => item.Name != name);
        }


        /// <summary>
        /// Save As is enabled only while there is a current expression with IsModified set.
        /// </summary>
        private bool SaveAsCommandCanExecute()
        {
            bool result = false;

            if (this.CurrentLogicalExpression != null && this.CurrentLogicalExpression.IsModified == true)
            {
                result = true;
            }

            return result;
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1822:MarkMembersAsStatic", Justification = "VS Bug")]
        private void SaveAsCommandExecute()
        {
            if (this.CurrentLogicalExpression != null)
            {
                MessageBox.Show("SaveAs: " + this.CurrentLogicalExpression.Name);
            }
        }


        /// <summary>
        /// Save is enabled only while there is a current expression with IsModified set.
        /// </summary>
        private bool SaveCommandCanExecute()
        {
            bool result = false;

            if (this.CurrentLogicalExpression != null && this.CurrentLogicalExpression.IsModified == true)
            {
                result = true;
            }

            return result;
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1822:MarkMembersAsStatic", Justification = "VS Bug")]
        private void SaveCommandExecute()
        {
            if (this.CurrentLogicalExpression != null)
            {
                MessageBox.Show("Save: " + this.CurrentLogicalExpression.Name);
            }
        }
    }
}
