/*
 * Two database-kind enums; the second has fixed values and LocalizableKey attributes on its two
 * real kinds.
 */
namespace Melvonor.Epm.Common
{
    public enum DatabaseType
    {
        Undefined = 0,
        SqlServer,
        Postgresql
    }

    public enum EpmDatabaseType
    {
        None = 0,
        [LocalizableKey("EpmDatabaseTypeSqlServer")]
        SqlServer = 1,
        [LocalizableKey("EpmDatabaseTypePostgreSql")]
        PostgreSQL = 2
    }
}
