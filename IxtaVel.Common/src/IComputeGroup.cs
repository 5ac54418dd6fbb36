/*
 * Computes one value from a data grid's rows for one column; an overload also receives a
 * TextBlock.
 */
#region Namespaces

using C1.Silverlight.DataGrid;
using System.Windows.Controls;

#endregion

namespace IxtaVel.Common
{
	public interface IComputeGroup
	{
		object Compute(DataGridRowCollection rows, DataGridColumn column);

		object Compute(DataGridRowCollection rows, DataGridColumn column, TextBlock txtVal);
	}
}
