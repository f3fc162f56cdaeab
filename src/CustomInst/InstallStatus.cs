namespace CustomInst
{
    /// <summary>
    /// The outcome of the install step.
    /// </summary>
    public enum InstallStatus
    {
        Success,
        Failure
    }
}
