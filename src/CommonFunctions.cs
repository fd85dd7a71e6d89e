namespace TELSATOR_DLL
{
    /// <summary>
    /// Shared values of the office's programs.
    /// </summary>
    public static class CommonFunctions
    {
        /// <summary>
        /// Service (job type) ids: the JobTypeID of a job and the key of GetJobIncomeAccounts.
        /// </summary>
        public enum ServiceID
        {
            Air = 1,
            Sea = 2,
            Expo = 3,
            Land = 4
        }
    }
}
