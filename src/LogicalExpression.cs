/*
 * A named expression that holds a top-level LogicalConditions list along with custom, modified and
 * read-only flags, and each setter raises PropertyChanged. The conditions list is part of the
 * serialized state, so Clone from BaseClass copies the expression together with all of its
 * conditions. Removing an expression through this object is not supported.
 */
using System;
using System.Runtime.Serialization;
using torneTec.Common.LogicalExpressions;
namespace torneTec.Common.BaseLibraries.LogicalExpressions
{
	[Serializable]
	public class LogicalExpression : BaseClass, ILogicalExpression, ISerializable, ICloneable
	{
		public LogicalExpression()
		{
		}

		protected LogicalExpression(SerializationInfo info, StreamingContext context)
		{
			this.custom = info.GetBoolean("custom");
			this.modified = info.GetBoolean("modified");
			this.readOnly = info.GetBoolean("readOnly");
			this.name = info.GetString("name");
			this.logicalConditions = (info.GetValue("logicalConditions", typeof(ILogicalConditions)) as ILogicalConditions);
		}

		public virtual bool Custom
		{
			get
			{
				return this.custom;
			}
			set
			{
				this.custom = value;
				base.OnPropertyChanged("Custom");
			}
		}

		public virtual ILogicalConditions LogicalConditions
		{
			get
			{
				// Created on first read, so a new expression, or a loaded one with a null list,
				// still returns an empty collection.
				if (this.logicalConditions == null)
				{
					this.logicalConditions = new LogicalConditions();
				}
				return this.logicalConditions;
			}
		}

		public virtual bool Modified
		{
			get
			{
				return this.modified;
			}
			// Nothing here sets Modified automatically; callers set it when they change the
			// expression.
			set
			{
				this.modified = value;
				base.OnPropertyChanged("Modified");
			}
		}

		public virtual string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
				base.OnPropertyChanged("Name");
			}
		}

		/// <summary>
		/// The flag is only stored and announced; no setter or Rename here checks it.
		/// </summary>
		public virtual bool Readonly
		{
			get
			{
				return this.readOnly;
			}
			set
			{
				this.readOnly = value;
				base.OnPropertyChanged("Readonly");
			}
		}

		public virtual void Remove()
		{
			// Always throws: unlike LogicalCondition, an expression has no parent to ask.
			throw new NotSupportedException();
		}

		/// <summary>
		/// Returns true only when the name actually changes; null, empty and identical names are
		/// refused, with an ordinal comparison. For example, with Name "A", Rename("A") returns
		/// false and Rename("B") returns true and raises a Name change.
		/// </summary>
		public virtual bool Rename(string newName)
		{
			bool result = false;
			if (!string.IsNullOrEmpty(newName) && this.Name != newName)
			{
				this.Name = newName;
				result = true;
			}
			return result;
		}

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("custom", this.custom);
			info.AddValue("modified", this.modified);
			info.AddValue("readOnly", this.readOnly);
			info.AddValue("name", this.name);
			// This is null if LogicalConditions was never read; after loading, the getter
			// recreates an empty list.
			info.AddValue("logicalConditions", this.logicalConditions);
		}

		private bool custom;

		private bool modified;

		private bool readOnly;

		private ILogicalConditions logicalConditions;

		private string name = string.Empty;
	}
}
