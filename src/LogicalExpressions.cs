using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

using torneTec.Common.LogicalExpressions;

namespace torneTec.Common.BaseLibraries.LogicalExpressions
{
    /// <summary>
    /// This class defines a collection of <see cref="torneTec.Common.LogicalExpressions.ILogicalExpression"/> classes you can fill with specific
    /// <see cref="torneTec.Common.LogicalExpressions.ILogicalCondition"/> classes
    /// out of the <see cref="torneTec.Common.BaseLibraries.LogicalExpressions.LogicalConditionTypes"/> class
    /// which collects all known <see cref="torneTec.Common.LogicalExpressions.ILogicalConditionType"/> classes.
    /// </summary>
    [Serializable]
    public class LogicalExpressions : ObservableCollection<ILogicalExpression>, ILogicalExpressions, ISerializable, IDeserializationCallback
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="torneTec.Common.BaseLibraries.LogicalExpressions.LogicalExpressions"/> class.
        /// </summary>
        public LogicalExpressions()
        {
        }

        /// <summary>
        /// When implemented by a class, initializes a new instance of the
        /// <see cref="torneTec.Common.BaseLibraries.LogicalExpressions.LogicalExpressions"/> class used by serialization.
        /// </summary>
        /// <param name="info">A <see cref="T:System.Runtime.Serialization.SerializationInfo"/> object containing the information required to serialize this instance.</param>
        /// <param name="context">A <see cref="T:System.Runtime.Serialization.StreamingContext"/> object containing the source and destination of the serialized stream associated with this instance.</param>
        protected LogicalExpressions(SerializationInfo info, StreamingContext context)
        {
            // The items are only stashed here. The collection is filled in OnDeserialization, once
            // the whole object graph exists, because the array's elements may not be fully built
            // while this constructor runs.
            serializationItems = info.GetValue("items", typeof(ILogicalExpression[])) as ILogicalExpression[];
        }

        #region publc methods
        /// <summary>
        /// This method returns an object out of the collection specified on the index parameter.
        /// The index parameter can be of type string or integer.
        /// </summary>
        /// <param name="index">Specifies index of the object that has to be returned.
        /// Currently two types of indices are supported.<br/>
        /// If a string specified this parameter has to be mapped to the <c><see cref="torneTec.Common.BaseLibraries.LogicalExpressions.LogicalExpression"/>.Name</c> property.<br/>
        /// If an integer is specified this value is used in an common way as an indexer for an array of type <c><see cref="torneTec.Common.BaseLibraries.LogicalExpressions.LogicalExpression"/></c>
        /// </param>
        /// <returns>Returns the item wich is specified by the index parameter. If there is no item with the specified
        /// index, e.g. an item with the name "Bla" is specified but not found NULL is returned.
        /// </returns>
        public ILogicalExpression Item(object index)
        {
            ILogicalExpression item = null;

            // A null index throws a NullReferenceException here. Types other than string and int
            // return null.
            Type indexType = index.GetType();
            if (indexType == typeof(String))
            {
                string s = index.ToString().ToLower();
                foreach (ILogicalExpression expr in Items)
                {
                    // The name match ignores case by lowering both sides. The first match wins
                    // when names repeat, and an expression with a null Name throws.
                    if (expr.Name.ToLower().Equals(s))
                    {
                        item = expr;
                        break;
                    }
                }
            }
            else if (indexType == typeof(int))
            {
                // Out-of-range integers throw ArgumentOutOfRangeException rather than returning
                // null.
                item = Items[Convert.ToInt32(index)];
            }

            return (item);
        }

        /// <summary>
        /// Retrieves an enumerator of the collection items.
        /// </summary>
        /// <returns>An enumerator that can be used to iterate through the collection.</returns>
        public new IEnumerator GetEnumerator()
        {
            return (base.GetEnumerator());
        }

        /// <summary>
        /// When implemented by a class, sets the <see cref="T:System.Runtime.Serialization.SerializationInfo"/>
        /// with information about the collection.
        /// </summary>
        /// <param name="info"><see cref="T:System.Runtime.Serialization.SerializationInfo"/> to populate with data.</param>
        /// <param name="context">The destination (see <see cref="T:System.Runtime.Serialization.StreamingContext"/>) for this serialization.</param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The items are written as a plain array rather than as the collection itself, so the
            // matching constructor can read them back by the key "items".
            ILogicalExpression[] items = new ILogicalExpression[Count];
            CopyTo(items, 0);
            info.AddValue("items", items);
        }

        /// <summary>
        /// Runs when the entire object graph has been de-serialized.
        /// </summary>
        /// <param name="sender">The parameter is not used.</param>
        public void OnDeserialization(object sender)
        {
            // Insert the de-serialized items into the collection.
            if (serializationItems!=null)
            {
                // Items are appended in their stored order. Any items already present stay in
                // front of them.
                foreach (ILogicalExpression item in serializationItems)
                {
                    Add(item);
                }

                // The array is cleared so a second callback cannot add the same items twice.
                serializationItems = null;
            }
        }
        #endregion

        ILogicalExpression[] serializationItems = null;
    }
}
