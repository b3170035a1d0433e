using System.Runtime.Serialization;

namespace Melvonor.Epm.Common
{
  /// <summary>
  /// Login and Password apply only when UserWindows is false.
  /// </summary>
  [DataContract]
  public class SqlServerConnectionData
  {
    // Sql server instance name
    [DataMember]
    public string ServerInstanceName { get; set; }

    // Sql server user login
    [DataMember]
    public string Login { get; set; }

    // Sql server user password
    [DataMember]
    public string Password { get; set; }

    // Approach connection user Windows or Sql Server
    [DataMember]
    public bool UserWindows { get; set; }

    // Database name
    [DataMember]
    public string DataBaseName { get; set; }
  }
}
