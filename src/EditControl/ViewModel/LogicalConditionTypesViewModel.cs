using torneTec.Common.LogicalExpressions;

namespace torneTec.Common.BaseLibraries.LogicalExpressions.EditControl.ViewModel
{
    /// <summary>
    /// Stores all available LogicalConditionTypes.
    /// </summary>
    class LogicalConditionTypesViewModel : CollectionBaseViewModel<LogicalConditionTypeViewModel>
    {
        #region c'tor
        /// <summary>
        /// Initializes a new instance of the <see cref="LogicalConditionTypesViewModel"/> class.
        /// </summary>
        /// <param name="logicalConditions">The logical conditions.</param>
        public LogicalConditionTypesViewModel(ILogicalConditionTypes logicalConditions)
        {
            logicalConditionTypes = logicalConditions;
            CreateCollectionObjects();
        }

        #endregion
        /// <summary>
        /// Gets the logical condition types.
        /// </summary>
        /// <value>
        /// The logical condition types.
        /// </value>
        public ILogicalConditionTypes LogicalConditionTypes
        {
            get
            {
                return (logicalConditionTypes);
            }
        }

        #region Overrides of CollectionBaseViewModel

        /// <summary>
        /// Called when [add].
        /// </summary>
        /// <param name="item">The item.</param>
        protected override void OnAdd(LogicalConditionTypeViewModel item)
        {
            // There is no null guard here. A null LogicalConditionTypes throws a
            // NullReferenceException on any mutation.
            LogicalConditionTypes.Add(item.LogicalConditionType);
        }

        /// <summary>
        /// Called when [clear].
        /// </summary>
        protected override void OnClear()
        {
            LogicalConditionTypes.Clear();
        }

        /// <summary>
        /// Called when [insert].
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="item">The item.</param>
        protected override void OnInsert(int index, LogicalConditionTypeViewModel item)
        {
            LogicalConditionTypes.Insert(index, item.LogicalConditionType);
        }

        /// <summary>
        /// Called when [remove].
        /// </summary>
        /// <param name="item">The item.</param>
        protected override void OnRemove(LogicalConditionTypeViewModel item)
        {
            LogicalConditionTypes.Remove(item.LogicalConditionType);
        }

        /// <summary>
        /// Called when [remove at].
        /// </summary>
        /// <param name="index">The index.</param>
        protected override void OnRemoveAt(int index)
        {
            LogicalConditionTypes.RemoveAt(index);
        }
        #endregion

        #region private methods

        void CreateCollectionObjects()
        {
            // When the type collection is null, the view model stays empty instead of throwing.
            if (LogicalConditionTypes != null)
            {
                foreach (ILogicalConditionType condition in LogicalConditionTypes)
                {
                    AddInternal(new LogicalConditionTypeViewModel(condition));
                }
            }
        }
        #endregion

        #region private fields
        ILogicalConditionTypes logicalConditionTypes = null;
        #endregion
    }
}
