using System.Windows.Forms;

using System.Drawing.Design;
using System.Security.Permissions;
using System.Windows.Forms.Design;
using System.Windows.Forms.Layout;
using System.Windows.Forms.VisualStyles;

/// <summary>
/// Datagrid in <see cref="talterix.LCGrid"/>
/// </summary>
sealed class WheelKeyGridView : DataGridView
{

    #region protected methods

    /// <summary>
    /// Mouse Wheel control for tiping in cells
    /// </summary>
    /// <param name="e"></param>
    protected override void OnMouseWheel( MouseEventArgs e)
    {
        // A negative delta means the wheel turned toward the user. A delta of zero falls through
        // to UP.
        if (e.Delta < 0)
        {
            // The base handler is never called, so the grid does not scroll. The queued key moves
            // the selection one row per wheel event.
            SendKeys.Send("{DOWN}"); //scroll down
        }
        else
        {
            SendKeys.Send("{UP}"); //scroll up
        }
    }
    #endregion
}
