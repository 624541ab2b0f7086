/*
 * Keeps an observable list of condition view models in step with a model ILogicalConditions. Add,
 * Insert, Remove, RemoveAt and Clear first call a hook that changes the model collection, and only
 * then change this list. On construction each existing model condition is wrapped, and its
 * ParentCollection is set to this list. With selection tracking on, each contained item's
 * PropertyChanged is watched, and IsSelected or LogicalConditions changes are passed on as
 * SelectionChanged with the item as argument.
 */
using System;
using System.ComponentModel;

using torneTec.Common.LogicalExpressions;
using torneTec.Common.BaseLibraries.Properties;

namespace torneTec.Common.BaseLibraries.LogicalExpressions.EditControl.ViewModel
{
    class LogicalConditionsViewModel : CollectionBaseViewModel<LogicalConditionViewModel>
    {
        #region c'tor
        /// <summary>
        /// Tracking stays off. A null model collection throws ArgumentNullException from
        /// CreateCollectionObjects.
        /// </summary>
        public LogicalConditionsViewModel(ILogicalConditions logicalConditions)
        {
            this.logicalConditions = logicalConditions;
            CreateCollectionObjects();
        }

        public LogicalConditionsViewModel(ILogicalConditions logicalConditions, bool selectionChangedEventActive)
        {
            this.logicalConditions = logicalConditions;
            // A null model collection leaves an empty list with tracking off and no exception, but
            // any later Add, Insert, Remove, RemoveAt or Clear then throws in its hook.
            if (logicalConditions!=null)
            {
                // The flag is set before the items are built, because the build loop reads it to
                // decide whether to subscribe.
                this.selectionChangedEventActive = selectionChangedEventActive;
                CreateCollectionObjects();
            }
        }
        #endregion

        /// <summary>
        /// This is fixed at construction, since there is no setter.
        /// </summary>
        public bool SelectionChangedEventActive
        {
            get
            {
                return selectionChangedEventActive;
            }
        }

        public ILogicalConditions LogicalConditions
        {
            get
            {
                return (logicalConditions);
            }
        }

        #region Overrides of CollectionBaseViewModel
        /// <summary>
        /// This runs before base.Add, so if the model Add throws, this list stays unchanged.
        /// </summary>
        protected override void OnAdd(LogicalConditionViewModel item)
        {
            if (LogicalConditions == null)
            {
                throw new ArgumentNullException("LogicalConditions", Resources.LogicalExpressionControlViewModel_NullArgument);
            }
            else
            {
                item.ParentCollection = this;
                LogicalConditions.Add(item.LogicalCondition);

                if (SelectionChangedEventActive)
                {
                    item.PropertyChanged += ConditionPropertyChanged;
                }
            }
        }

        /// <summary>
        /// This runs while the items are still in the list, which lets each one be unsubscribed
        /// before base.Clear empties it.
        /// </summary>
        protected override void OnClear()
        {
            if (LogicalConditions == null)
            {
                throw new ArgumentNullException("LogicalConditions", Resources.LogicalExpressionControlViewModel_NullArgument);
            }
            else
            {
                if (SelectionChangedEventActive)
                {
                    foreach (LogicalConditionViewModel item in this)
                    {
                        item.PropertyChanged -= ConditionPropertyChanged;
                    }
                }

                LogicalConditions.Clear();
            }
        }

        /// <summary>
        /// The same index is used for both lists, which relies on the view list and the model list
        /// keeping the same order. For example, inserting at 2 into three items puts the model
        /// condition at 2 and then the view model at 2.
        /// </summary>
        protected override void OnInsert(int index, LogicalConditionViewModel item)
        {
            if (LogicalConditions == null)
            {
                throw new ArgumentNullException("LogicalConditions", Resources.LogicalExpressionControlViewModel_NullArgument);
            }
            else
            {
                item.ParentCollection = this;
                LogicalConditions.Insert(index, item.LogicalCondition);
                if (SelectionChangedEventActive)
                {
                    item.PropertyChanged += ConditionPropertyChanged;
                }
            }
        }

        /// <summary>
        /// The model removes by the wrapped condition, while the base Remove afterwards removes by
        /// view model and returns whether that item was found.
        /// </summary>
        protected override void OnRemove(LogicalConditionViewModel item)
        {
            if (LogicalConditions == null)
            {
                throw new ArgumentNullException("LogicalConditions", Resources.LogicalExpressionControlViewModel_NullArgument);
            }
            else
            {
                LogicalConditions.Remove(item.LogicalCondition);
                if (SelectionChangedEventActive)
                {
                    item.PropertyChanged -= ConditionPropertyChanged;
                }
            }
        }

        /// <summary>
        /// An out-of-range index throws at this[index] before the model is touched.
        /// </summary>
        protected override void OnRemoveAt(int index)
        {
            if (LogicalConditions == null)
            {
                throw new ArgumentNullException("LogicalConditions", Resources.LogicalExpressionControlViewModel_NullArgument);
            }
            else
            {
                // The item is fetched before base.RemoveAt runs, because afterwards it could no
                // longer be reached to unsubscribe it.
                LogicalConditionViewModel item = this[index];
                LogicalConditions.RemoveAt(index);

                if (SelectionChangedEventActive)
                {
                    if (item != null)
                    {
                        item.PropertyChanged -= ConditionPropertyChanged;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// AddInternal skips OnAdd, so conditions already in the model are wrapped without being
        /// added to the model a second time.
        /// </summary>
        void CreateCollectionObjects()
        {
            if (LogicalConditions == null)
            {
                throw new ArgumentNullException("LogicalConditions", Resources.LogicalExpressionControlViewModel_NullArgument);
            }
            else if (LogicalConditions != null)
            {
                foreach (ILogicalCondition condition in LogicalConditions)
                {
                    LogicalConditionViewModel condViewModel = new LogicalConditionViewModel(condition);
                    condViewModel.ParentCollection = this;
                    if (SelectionChangedEventActive)
                    {
                        condViewModel.PropertyChanged += ConditionPropertyChanged;
                    }
                    AddInternal(condViewModel);
                }
            }
        }

        /// <summary>
        /// The sender is raised whatever the new value is, so an item that goes from selected to
        /// unselected also raises SelectionChanged with that item.
        /// </summary>
        void ConditionPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (("IsSelected" == e.PropertyName) || ("LogicalConditions" == e.PropertyName))
            {
                OnSelectionChanged(sender);
            }
        }

        public delegate void SelectionChangedDelegat(object newSelection);
        public event SelectionChangedDelegat SelectionChanged;

        /// <summary>
        /// With no subscribers, nothing happens.
        /// </summary>
        protected void OnSelectionChanged(object newSelection)
        {
            if (SelectionChanged != null)
            {
                SelectionChanged(newSelection);
            }
        }

        ILogicalConditions logicalConditions = null;
        bool selectionChangedEventActive = false;
    }
}
