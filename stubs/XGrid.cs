// Stand-in for the outside XGrid property grid: a Windows Forms PropertyGrid whose header
// (its toolbar) can be hidden.
namespace torneTec.Visualization.PropertyGrid
{
	/// <summary>
	/// Property grid whose toolbar shows or hides through HeaderVisible.
	/// </summary>
	public class XGrid : System.Windows.Forms.PropertyGrid
	{
		public bool HeaderVisible
		{
			get
			{
				return this.ToolbarVisible;
			}
			set
			{
				this.ToolbarVisible = value;
			}
		}
	}
}
