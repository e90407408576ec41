using System;
using System.Windows.Forms;
using System.ComponentModel;


#region EscapeTextBox
/// <summary>
/// Textbox for editing values from MS Windows Forms ToolStrip 
/// </summary>
/// <remarks>
/// implements events:
/// <list type="OnEscape"> is fired when the Escape key is detected</list>
/// </remarks>

[System.ComponentModel.ToolboxItem(true), DesignTimeVisible(true)]
sealed partial class EscapeTextBox : ToolStripTextBox
{
    #region public events
    /// <summary>
    /// EventHandler for OnEscape
    /// </summary>
    EventHandler _OnEscape;

    /// <summary>
    /// Raised when the Escape key is detected
    /// </summary>
    public event EventHandler Escape
    {
        add { _OnEscape += value; }
        remove { _OnEscape -= value; }
    }
    #endregion

    #region public methods

    protected override bool ProcessDialogKey(Keys keyData)
    {
        // Returning true consumes Escape, so the owning form or ToolStrip never gets it, for
        // example as a cancel key.
        if (keyData == Keys.Escape) { OnEscape(); return true; }
        // Every other key keeps the default dialog-key handling.
        return base.ProcessDialogKey(keyData);
    }

    /// <summary>
    /// Raises <see cref="Escape"/>; public, since Mono hands the dialog keys of a hosted text box to
    /// its parents only, and <see cref="talterix.LCGrid"/> passes Escape on from there
    /// </summary>
    public void OnEscape()
    {
        if (_OnEscape != null)
            _OnEscape(this, EventArgs.Empty);
    }

    #endregion
}

#endregion
