using System.Collections.Generic;
using System.Linq;
using torneTec.Common.LogicalExpressions;

namespace torneTec.Common.BaseLibraries.LogicalExpressions.EditControl.ViewModel
{
    /// <summary>
    /// The ViewModel class for the <see cref="LogicalExpressions"/>.
    /// <see cref="LogicalExpressions"/> is derived from observable collection
    /// changed handling for WPF forms is available.
    /// </summary>
    internal class LogicalExpressionsViewModel : CollectionBaseViewModel<LogicalExpressionViewModel>
    {
        /// <summary>
        /// Builds one view model per expression. Later adds, inserts and removals are passed on to
        /// the wrapped collection through the overrides below.
        /// </summary>
        public LogicalExpressionsViewModel(ILogicalExpressions logicalExpressions)
            : base()
        {
            this.logicalExpressions = logicalExpressions;
            this.CreateCollectionObjects();
        }

        private ILogicalExpressions logicalExpressions;
        /// <summary>
        /// Gets the logical expressions.
        /// </summary>
        /// <value>The logical expressions.</value>
        public ILogicalExpressions LogicalExpressions
        {
            get { return this.logicalExpressions; }
        }


        /// <summary>
        /// Called when adding new item to this collection.
        /// </summary>
        /// <param name="item">The new item to add.</param>
        protected override void OnAdd(LogicalExpressionViewModel item)
        {
            // Keeps the model collection in step with this one; both must hold the same items in
            // the same order for index-based calls to match.
            this.LogicalExpressions.Add(item.LogicalExpression);
        }

        /// <summary>
        /// Called when clearing items in this collection.
        /// </summary>
        protected override void OnClear()
        {
            this.LogicalExpressions.Clear();
        }

        /// <summary>
        /// Called when new item inserted in this collection.
        /// </summary>
        /// <param name="index">The index at which the item is inserted.</param>
        /// <param name="item">The item to be inserted.</param>
        protected override void OnInsert(int index, LogicalExpressionViewModel item)
        {
            // The index is used on the model collection unchanged, so a mismatch in order between
            // the two lists would insert at the wrong place.
            this.LogicalExpressions.Insert(index, item.LogicalExpression);
        }

        /// <summary>
        /// Called when have to remove the item from this collection, the item exists.
        /// </summary>
        /// <param name="item">The item which have to be removed.</param>
        protected override void OnRemove(LogicalExpressionViewModel item)
        {
            this.LogicalExpressions.Remove(item.LogicalExpression);
        }

        /// <summary>
        /// Called when removing item in this collection.
        /// </summary>
        /// <param name="index">The index of item to be removed.</param>
        protected override void OnRemoveAt(int index)
        {
            // RemoveAt goes by position only, which again depends on both lists having the same
            // order.
            this.LogicalExpressions.RemoveAt(index);
        }


        private void CreateCollectionObjects()
        {
            // A null source gives an empty collection instead of an exception.
            if (this.LogicalExpressions != null)
            {
                foreach (ILogicalExpression item in this.LogicalExpressions)
                {
                    // AddInternal is used so that loading existing items does not add them to the
                    // model a second time through OnAdd.
                    this.AddInternal(new LogicalExpressionViewModel(item));
                }
            }
        }
    }
}
