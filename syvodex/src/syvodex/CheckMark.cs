namespace syvodex
{
    /// <summary>
    /// The state of an employee's mark: not set, set, or set in part.
    /// </summary>
    enum CheckMark
    {
        Unchecked,
        Checked,
        Partial
    }
}
