using System;
using System.Runtime.Serialization;

using torneTec.Common.LogicalExpressions;
using torneTec.Common.BaseLibraries.Properties;

namespace torneTec.Common.BaseLibraries.LogicalExpressions
{
    /// <summary>
    /// Implements the <see cref="torneTec.Common.LogicalExpressions.ILogicalExpressionManager"/> interface.
    /// </summary>
    [Serializable]
    public class LogicalExpressionManager : BaseClass, ILogicalExpressionManager, ISerializable
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="torneTec.Common.BaseLibraries.LogicalExpressions.LogicalExpressionManager"/> class.
        /// The <see cref="torneTec.Common.BaseLibraries.LogicalExpressions.LogicalConditionGroupType"/>
        /// is added to the <see cref="torneTec.Common.BaseLibraries.LogicalExpressions.LogicalExpressionManager.LogicalConditionTypes"/> collection.
        /// </summary>
        public LogicalExpressionManager() : this(true)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="torneTec.Common.BaseLibraries.LogicalExpressions.LogicalExpressionManager"/> class.
        /// </summary>
        /// <param name="addGroupCondition">if set to <c>true</c>
        /// the <see cref="torneTec.Common.BaseLibraries.LogicalExpressions.LogicalConditionGroupType"/>
        /// will be added to the <see cref="torneTec.Common.BaseLibraries.LogicalExpressions.LogicalExpressionManager.LogicalConditionTypes"/> collection.
        /// Otherwise not.
        /// </param>
        public LogicalExpressionManager(bool addGroupCondition)
        {
            // Only the public constructors run this; the serialization constructor restores the
            // stored type collection and never adds a group type a second time.
            if (addGroupCondition)
            {
                LogicalConditionTypes.Add(new LogicalConditionGroupType());
            }
        }

        /// <summary>
        /// When implemented by a class, initializes a new instance of the <see cref="BaseClass"/> class used by serialization.
        /// </summary>
        /// <param name="info">A <see cref="T:System.Runtime.Serialization.SerializationInfo"/> object containing the information required to serialize this instance.</param>
        /// <param name="context">A <see cref="T:System.Runtime.Serialization.StreamingContext"/> object containing the source and destination of the serialized stream associated with this instance.</param>
        protected LogicalExpressionManager(SerializationInfo info, StreamingContext context)
        {
            // Fields are read back under the same names GetObjectData writes; renaming a key on
            // either side breaks reading older streams. The "as" casts leave a field null when the
            // stored value is missing or of another type.
            currentLogicalExpression = info.GetValue("currentLogicalExpression", typeof(ILogicalExpression)) as ILogicalExpression;
            simpleConditionType = info.GetValue("simpleConditionType", typeof(ILogicalConditionType)) as ILogicalConditionType;
            // A null collection read here is recreated lazily by its property getter, so an empty
            // manager survives a round trip.
            logicalConditionTypes = info.GetValue("logicalConditionTypes", typeof(ILogicalConditionTypes)) as ILogicalConditionTypes;
            logicalExpressions = info.GetValue("logicalExpressions", typeof(ILogicalExpressions)) as ILogicalExpressions;
        }

        #endregion

        #region inplementation of public properties of the ILogicalExpressionManager interface
        /// <summary>
        /// Gets/sets the <see cref="torneTec.Common.LogicalExpressions.ILogicalExpression"/> class (<see cref="torneTec.Common.BaseLibraries.LogicalExpressions.LogicalExpression"/> is a standard class torneTec provides).
        /// </summary>
        virtual public ILogicalExpression CurrentLogicalExpression
        {
            get
            {
                return (currentLogicalExpression);
            }
            set
            { 
                currentLogicalExpression = value;
                OnPropertyChanged("CurrentLogicalExpression");
            }
        }

        /// <summary>
        /// Gets the <see cref="torneTec.Common.LogicalExpressions.ILogicalConditionTypes"/> class that has to be filled with specific <see cref="torneTec.Common.LogicalExpressions.ILogicalConditionType"/> classes.
        /// </summary>
        virtual public ILogicalConditionTypes LogicalConditionTypes
        {
            get
            {
                // Created on first access, so the collection is never null for callers even after
                // deserializing a null field.
                if (logicalConditionTypes == null)
                {
                    logicalConditionTypes = new LogicalConditionTypes();
                }

                return (logicalConditionTypes);
            }
        }

        /// <summary>
        /// Gets the collection of <see cref="torneTec.Common.LogicalExpressions.ILogicalExpression"/> classes.
        /// </summary>
        virtual public ILogicalExpressions LogicalExpressions
        {
            get
            {
                // Lazily created for the same reason as LogicalConditionTypes.
                if (logicalExpressions == null)
                {
                    logicalExpressions = new LogicalExpressions();
                }

                return (logicalExpressions);
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="torneTec.Common.LogicalExpressions.ILogicalConditionType"/> class that is used if one creates <see cref="torneTec.Common.LogicalExpressions.ILogicalCondition"/> classes without setting or specifying a new <see cref="torneTec.Common.LogicalExpressions.ILogicalConditionType"/>
        /// (<see cref="torneTec.Common.BaseLibraries.LogicalExpressions.LogicalConditionSimpleType"/> is a standard class torneTec provides).
        /// </summary>
        virtual public ILogicalConditionType SimpleConditionType
        {
            get
            {
                return (simpleConditionType);
            }
            set
            {
                simpleConditionType = value;
                OnPropertyChanged("SimpleConditionType");
            }
        }
        #endregion

        #region implementation of public methods of the ILogicalExpressionManager interface
        /// <summary>
        /// This method creates a new <see cref="torneTec.Common.LogicalExpressions.ILogicalExpression"/> you can fill with
        /// <see cref="torneTec.Common.LogicalExpressions.ILogicalCondition"/> classes and the <see cref="torneTec.Common.LogicalExpressions.ILogicalConditionType"/>,
        /// that is used, when one creates conditions without explicitly setting a condition type.
        /// </summary>
        /// <param name="name">The name of the <see cref="torneTec.Common.LogicalExpressions.ILogicalExpression"/>.</param>
        /// <returns>
        /// Returns the newly created <see cref="torneTec.Common.LogicalExpressions.ILogicalExpression"/>
        /// </returns>
        virtual public ILogicalExpression CreateNewExpression(string name)
        {
            // The new expression is only returned; it is not added to LogicalExpressions and does
            // not become CurrentLogicalExpression.
            LogicalExpression expr = new LogicalExpression();

            // Null and empty names are rejected with an ArgumentException; whitespace-only names
            // are accepted.
            if (!String.IsNullOrEmpty(name))
            {
                expr.Name = name;
            }
            else
            {
                throw new ArgumentException(Resources.LogicalExpressionManager_CreateNewExpression_InvalidName);
            }

            return (expr);
        }

        /// <summary>
        /// Gets the object data.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        virtual public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Key names must match the serialization constructor. Null fields are written as null
            // and come back null.
            info.AddValue("currentLogicalExpression", currentLogicalExpression);
            info.AddValue("simpleConditionType", simpleConditionType);
            info.AddValue("logicalConditionTypes", logicalConditionTypes);
            info.AddValue("logicalExpressions", logicalExpressions);
        }
        #endregion

        #region private filelds
        ILogicalExpression currentLogicalExpression = null;
        ILogicalConditionType simpleConditionType = null;
        ILogicalConditionTypes logicalConditionTypes = null;
        ILogicalExpressions logicalExpressions = null;  
        #endregion
    }
}
