namespace Velsatro.Data
{
    /// <summary>
    /// The insert and update values decide whether GetSqlString gives DEFAULT or NULL for unset
    /// values.
    /// </summary>
    public enum SqlStatementType
    {
        Delete,
        Insert,
        Select,
        Update,
        Other

    }
    /// <summary>
    /// Anything not named in a Formatting switch takes that switch's default branch.
    /// </summary>
    public enum DatabaseEngineType
    {
        FoxPro,
        MSAccess,
        MySQL,
        SQL,
        SQLAzure,
        Excel,
        Text
    }
    public enum DriverOrProviderType
    {
        None,

        ACCESS_ACCDB,   //ACCDB is access file format pinned to the newest version. 
        ACCESS_ACE,     //ACE is the access file format pinned to distinct versions (2007, 2010, 2013)
        ACCESS_JET,     //JET is current prefered ass a "Catch All"
        ACCESS_MDB,     //MDB is the original JET access file

        MYSQL_ODBC,
        MYSQL_OLEDB,

        SQL_NET,
        SQL_ODBC_NC10,
        SQL_OLEDB,
        SQL_OLEDB_NC10,

        VFP_ODBC,
        VFP_OLEDB
    }
}
