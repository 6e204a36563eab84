// Stand-in for Syncfusion Essential Grid (paid, not served): the cell data store behind a grid.
using System;
using System.Runtime.Serialization;

namespace Syncfusion.Windows.Forms.Grid
{
	[Serializable]
	public class GridData : ISerializable
	{
		public GridData() { }

		// A designer-serialized GridData carries no cells here; the grid fills its data at run time.
		protected GridData(SerializationInfo info, StreamingContext context) : this() { }

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context) { }
	}
}
