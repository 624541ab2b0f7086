/*
 * Gives the derived condition, type and expression classes two shared services: property-change
 * notification, and a Clone that copies the whole serializable object graph. Clone writes the
 * object to a memory stream with BinaryFormatter and then reads it back. Derived setters raise
 * notifications through OnPropertyChanged.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security;
using torneTec.Common.LogicalExpressions;
namespace torneTec.Common.BaseLibraries.LogicalExpressions
{
	[Serializable]
	public class BaseClass : INotifyPropertyChanged, ICloneable
	{
		// Subscribers such as bound views are not part of the copy, and need not be serializable.
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(string propertyName)
		{
			// With no subscribers the event field is null, so the call is skipped.
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		public virtual object Clone()
		{
			object result = null;
			// Argument, security and serialization failures are rethrown as ApplicationException,
			// with the cause kept as the inner exception; any other exception propagates
			// unchanged.
			try
			{
				using (MemoryStream memoryStream = new MemoryStream())
				{
					BinaryFormatter binaryFormatter = new BinaryFormatter();
					binaryFormatter.Serialize(memoryStream, this);
					// Serialize leaves the position at the end of the stream, so it is rewound
					// before Deserialize reads from the first byte.
					memoryStream.Seek(0L, SeekOrigin.Begin);
					result = binaryFormatter.Deserialize(memoryStream);
				}
			}
			catch (ArgumentNullException ex)
			{
				throw new ApplicationException("Error cloning the filter expression manager", ex);
			}
			catch (SecurityException ex)
			{
				throw new ApplicationException("Error cloning the filter expression manager", ex);
			}
			catch (SerializationException ex)
			{
				throw new ApplicationException("Error cloning the filter expression manager", ex);
			}
			return result;
		}
	}
}
