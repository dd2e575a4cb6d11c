namespace Velsatro.StorageCommander.ConfigurationManager
{
    /// <summary>
    /// Ids the notice editor gives the tables it builds, so each can be found again in the
    /// document (Tables.GetItem) and replaced. Saved notices keep them: don't renumber.
    /// Text Control table ids start at 1.
    /// </summary>
    public enum TableContentTag : int
    {
        NoticeTransTable = 1,
        NoticeTransTableAlt = 2,
        NoticeInvTable = 3,
    }
}
