namespace drateTro.LohnTicketModel.Control
{
    /// <summary>
    /// Approval state of one approval variant, as ApprovalVariant works it out from the required
    /// and completed approvals and the current user.
    /// </summary>
    public enum ApprovalStatus
    {
        Pending,
        CanApprove,
        UserApproved,
        Approved,
        NoApprovalRequired
    }
}
